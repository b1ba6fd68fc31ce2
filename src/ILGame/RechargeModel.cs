using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using Zero;

namespace ILGame
{
    //充值信息
    class RechargeModel : HotSingleton<RechargeModel>
    {
        private Dictionary<int, RechargeInfo> mDiamondRechargeDic;//钻石充值信息
        private Dictionary<int, RechargeInfo> mMonthCardRechargeDic;//月卡充值信息
        private Dictionary<int, RechargeInfo> mActivityRechargeDic;//充值活动的信息

        public override void Destroy()
        {
            mDiamondRechargeDic?.Clear();
            mMonthCardRechargeDic?.Clear();
            mActivityRechargeDic?.Clear();
        }

        protected override void Init()
        {
            mDiamondRechargeDic = new Dictionary<int, RechargeInfo>();
            mMonthCardRechargeDic = new Dictionary<int, RechargeInfo>();
            mActivityRechargeDic = new Dictionary<int, RechargeInfo>();

            var it = HotSingleton<ConfigPayMgr>.Ins.getDic().GetEnumerator();

            while(it.MoveNext())
            {
                RechargeInfo info = new RechargeInfo();
                info.Init(it.Current.Key);
                // Config types outside the three known kinds are dropped; Add throws if a key
                // repeats.
                switch((RechargeType)it.Current.Value.type)
                {
                    case RechargeType.Diamond:
                        mDiamondRechargeDic.Add(it.Current.Key, info);
                        break;
                    case RechargeType.MonthCard:
                        mMonthCardRechargeDic.Add(it.Current.Key, info);
                        break;
                    case RechargeType.Activity:
                        mActivityRechargeDic.Add(it.Current.Key, info);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the live dictionaries, so callers' changes affect the model; unknown types give
        /// null.
        /// </summary>
        public Dictionary<int, RechargeInfo> GetRechargesByType(RechargeType type)
        {
            switch (type)
            {
                case RechargeType.Diamond:
                    return mDiamondRechargeDic;
                case RechargeType.MonthCard:
                    return mMonthCardRechargeDic;
                case RechargeType.Activity:
                    return mActivityRechargeDic;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 获取充值信息列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<RechargeInfo> GetRechargeListByType(RechargeType type)
        {
            switch (type)
            {
                case RechargeType.Diamond:
                case RechargeType.MonthCard:
                case RechargeType.Activity:
                    // Order follows dictionary enumeration, not any config sort order.
                    return GetRechargesByType(type).Values.ToList();
                default:
                    return null;
            }
        }
    }
}
