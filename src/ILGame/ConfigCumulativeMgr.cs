/*
 * Loads cumulative-recharge rows keyed by id, groups them by type, and answers which rows a given
 * money amount has reached for one type. When an activity drop id is given, each row of that type
 * with non-empty activity rewards is replaced by a copy that has those rewards appended. load()
 * must run first, since analyse fills the grouping that getCumulativeVOList checks. Results are
 * held in shared lists that each call clears or rebuilds.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
using Zero;

namespace ILGame
{
    public class ConfigCumulativeMgr : HotSingleton<ConfigCumulativeMgr>
    {
        private Dictionary<int, ConfigCumulativeVO> dic;
        
        public override void Destroy()
        {
            if(dic!=null) 
                dic.Clear();
        }
		
        protected override void Init()
        {
            
        }
		
        public void load()
        {
            Dictionary<int, ConfigCumulativeVO> temp = new Dictionary<int, ConfigCumulativeVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCumulative.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCumulativeVO vo = new ConfigCumulativeVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigCumulativeVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        /// <summary>
        /// Maps each type to its rows in dictionary enumeration order. For example, ids 10, 11 and
        /// 12 with types 1, 2 and 1 give type 1 holding 10 and 12, and type 2 holding 11.
        /// </summary>
        Dictionary<int, List<ConfigCumulativeVO>> cumulativeVOList = new Dictionary<int, List<ConfigCumulativeVO>>();
        private void analyse()
        {
            setCumulativeVOList();
        }

        public void complete()
        {
            
        }
        //将字典类型的记录值按类型分组为Key-Value列表（类型为Key）
        private void setCumulativeVOList() {
            cumulativeVOList.Clear();
            foreach (var kv in dic) {
                if (!cumulativeVOList.ContainsKey(kv.Value.type)) {
                    cumulativeVOList[kv.Value.type] = new List<ConfigCumulativeVO>();
                }
                cumulativeVOList[kv.Value.type].Add(kv.Value);
            }
        }
        /// <summary>
        /// Reused as the return value of every getCumulativeVOList call, so a list returned earlier
        /// changes on the next call.
        /// </summary>
        List<ConfigCumulativeVO> nowCumulativeVoList = new List<ConfigCumulativeVO>();
        /// <summary>
        /// 获取当前钻石数目累充可以领取的一次性的累充奖励
        /// </summary>
        /// <param name="money">玩家的钻石数目</param>
        /// <param name="isActivityDrops">是否有活动掉落</param>
        /// <returns>返回可以领取的列表记录</returns>
        public List<ConfigCumulativeVO> getCumulativeVOList(int money, int isActivityDrops,int activiteType) {
            nowCumulativeVoList.Clear();
            // An unknown activiteType logs an error and returns null rather than an empty list.
            if (!cumulativeVOList.ContainsKey(activiteType))
            {
                Zero.Log.ZeroError("每日累充或创角累充数据错误，当前activiteType=" + activiteType);
                return null;
            }
            if (isActivityDrops != 0) {  
                GetActivityDrops(isActivityDrops, activiteType);
                for (int i = 0; i < activityDropsList.Count; i++) {
                    // A row qualifies when money is at least its shouwneed. With thresholds of
                    // 100, 300 and 600 and a money value of 300, the first two rows are returned.
                    if (money >= activityDropsList[i].shouwneed) {
                        nowCumulativeVoList.Add(activityDropsList[i]);
                    }
                }
            } else {
                for (int i = 0; i < cumulativeVOList[activiteType].Count; i++) {
                    if (money >= cumulativeVOList[activiteType][i].shouwneed) {
                        nowCumulativeVoList.Add(cumulativeVOList[activiteType][i]);
                    }
                }
            }
            return nowCumulativeVoList;
        }
        List<ConfigCumulativeVO> activityDropsList; 
        /// <summary>
        /// Fills activityDropsList with one entry per row of activiteType, in the same order. The
        /// caller has already checked that activiteType exists in the grouping.
        /// </summary>
        void GetActivityDrops(int isActivityDrops, int activiteType) {
            // Rebuilt on every call, so the rows always match the given activiteType and
            // isActivityDrops and the currently loaded data.
            activityDropsList = null;
            if (activityDropsList == null) {
                activityDropsList = new List<ConfigCumulativeVO>();
                for (int i = 0; i < cumulativeVOList[activiteType].Count; i++) {
                    ConfigCumulativeVO _CumulativeVO = cumulativeVOList[activiteType][i];
                    // The drop lookup is made per row id. An empty result keeps the original row
                    // object as it is.
                    List<List<int>> rewardList = ConfigActivityDropsMgr.Ins.activityDropsList(10, _CumulativeVO.id, isActivityDrops);
                    if (rewardList.Count > 0) {
                        // The copy carries only id, grademoney, shouwneed, gradeCent and a new
                        // reward list holding the base rewards followed by the drop rewards, so
                        // the stored row is not modified. Any other fields of the copy are left as
                        // the constructor sets them.
                        ConfigCumulativeVO cumulativeVO = new ConfigCumulativeVO();
                        cumulativeVO.id = _CumulativeVO.id;
                        cumulativeVO.grademoney = _CumulativeVO.grademoney;
                        cumulativeVO.shouwneed = _CumulativeVO.shouwneed;
                        cumulativeVO.gradeCent = _CumulativeVO.gradeCent;
                        cumulativeVO.cumulativereward = new List<List<int>>();
                        cumulativeVO.cumulativereward.AddRange(_CumulativeVO.cumulativereward);
                        cumulativeVO.cumulativereward.AddRange(rewardList);
                        activityDropsList.Add(cumulativeVO);
                    } else {
                        activityDropsList.Add(_CumulativeVO);
                    }
                }
            }
        }
    }
}
