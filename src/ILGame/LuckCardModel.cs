/*
 * Holds the client's lucky-card state from two server replies: the draw count with the ids of
 * count rewards already claimed, and the warehouse items. UpdateLuckCardData and UpdateStoreHouse
 * each replace their own part wholesale, so the model reflects only the latest reply of each kind.
 * GetRewardState compares a reward tier's configured draw number with the stored count and the
 * claimed ids to give a state code for that tier. Init must run before either update, since it
 * creates both collections.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    class LuckCardModel : HotSingleton<LuckCardModel>
    {
        /// <summary>
        /// Draw count as last reported by the server; nothing in this class increments it.
        /// </summary>
        private int m_lotteryCount;
        /// <summary>
        /// Config ids of count rewards already claimed; GetRewardState treats membership here as
        /// claimed.
        /// </summary>
        private List<int> m_rewardedIds;
        private Dictionary<int, BagItem> m_bagItems;

        /// <summary>
        /// 抽牌次数
        /// </summary>
        public int LotteryCount
        {
            get { return m_lotteryCount; }
        }

        protected override void Init()
        {
            m_rewardedIds = new List<int>();
            m_bagItems = new Dictionary<int, BagItem>();
        }

        /// <summary>
        /// 更新来客首页数据
        /// </summary>
        /// <param name="luckPage"></param>
        public void UpdateLuckCardData(AckLuckPage luckPage)
        {
            m_lotteryCount = luckPage.LotteryTime;
            m_rewardedIds.Clear();
            // The list is replaced rather than merged, so an id missing from the latest reply
            // counts as unclaimed again.
            m_rewardedIds.AddRange(luckPage.TimesRewardId);
        }

        /// <summary>
        /// 更新来客仓库
        /// </summary>
        /// <param name="warehouse"></param>
        public void UpdateStoreHouse(AckWarehouse warehouse)
        {
            // The warehouse is rebuilt from scratch on each reply, so items absent from it drop
            // out of the dictionary.
            m_bagItems.Clear();
            for (int i = 0; i < warehouse.InfoList.Count; i++)
            {
                BagItem bagItem = new BagItem();
                bagItem.UpdateLuckCardItem(warehouse.InfoList[i]);
                // Keyed by the Index that UpdateLuckCardItem sets; if two entries share an index,
                // the later one overwrites the earlier.
                m_bagItems[bagItem.Index] = bagItem;
            }
        }

        /// <summary>
        /// b标识次数奖励是否已领取
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public bool isGetedReward(int configId)
        {
            return m_rewardedIds.Contains(configId);
        }

        /// <summary>
        /// 获得领取状态
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public int GetRewardState(int configId)
        {
            // State codes: 0 when the configured draw number is above the current count, 1 when it
            // is reached but the id is not claimed, 2 when it is reached and claimed. E.g. number
            // 10 with 7 draws gives 0, and with 10 draws and the id unclaimed gives 1.
            ConfigLaijiExtraAwardVO vo = HotSingleton<ConfigLaijiExtraAwardMgr>.Ins.getVO(configId);
            if (vo.number > m_lotteryCount)
                return 0;
            else if (vo.number <= m_lotteryCount && !isGetedReward(configId))
                return 1;
            else
                return 2;
        }

        /// <summary>
        /// 获得来客仓库物品奖品列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, BagItem> GetStoreHouseList()
        {
            // Returns the live dictionary rather than a copy, so a later UpdateStoreHouse changes
            // what callers already hold.
            return m_bagItems;
        }

        /// <summary>
        /// Only the two collections are emptied; the draw count keeps its value until the next
        /// UpdateLuckCardData.
        /// </summary>
        public override void Destroy()
        {
            m_rewardedIds.Clear();
            m_bagItems.Clear();
        }
    }
}
