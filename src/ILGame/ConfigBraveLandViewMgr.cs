/*
 * Loads the brave land view table and answers queries keyed by npc id. Because dic is keyed by row
 * id, those queries scan every row. getRewards adds activity drops from ConfigActivityDropsMgr to
 * a row's award list when an activity id is given and that activity returns any drops; otherwise
 * it returns the row's award list alone.
 */
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigBraveLandViewMgr : BrinoVex.HotSingleton<ConfigBraveLandViewMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBraveLandViewVO> dic;

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBraveLandViewVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBraveLandViewVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBraveLandView.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBraveLandViewVO vo = new ConfigBraveLandViewVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBraveLandViewVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        /// <summary>
        /// Counts all loaded rows; before load dic is null and this throws.
        /// </summary>
        public int getSubMenuCount => dic.Count;
        
        /// <summary>
        /// 查询npcId对应的 表格id , 未找到返回0
        /// </summary>
        /// <param name="npcId"></param>
        public int getID(int npcId) {
            // The first row in enumeration order whose npcID matches wins; 0 means none was found.
            foreach (var vo in dic.Values) {
                if (vo.npcID == npcId) {
                    return vo.id;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取首杀奖励   
        /// 如果有活动奖励      先返回固定奖励     + 活动奖励
        /// 如果没有活动奖励     返回固定奖励
        /// </summary>
        /// <param name="isActivityDrops">0没有额外奖励    或者    活动ID</param>
        public List<List<int>> getRewards(int npcId, int isActivityDrops) {
            if (isActivityDrops != 0) {
                // The activity lookup's Count is read directly; an empty result sends control to
                // the plain award branch below.
                var activityRewardList = BrinoVex.HotSingleton<ConfigActivityDropsMgr>.Ins.activityDropsTypeList(22, 1, isActivityDrops);
                if (activityRewardList.Count > 0) {
                    // The merged result is a new list holding the awards of every row with this
                    // npc id, followed by the activity drops; for example two matching rows with
                    // one award each plus two drops give four entries.
                    var reward = new List<List<int>>();
                    foreach (var v  in dic.Values) {
                        if (v.npcID == npcId) {
                            reward.AddRange(v.award);
                        }
                    }
                    reward.AddRange(activityRewardList);
                    return reward;
                } else {
                    foreach (var v in dic.Values) {
                        if (v.npcID == npcId) {
                            // This path returns the first matching row's own award list rather
                            // than a copy, and ignores any later rows for the same npc.
                            return v.award;
                        }
                    }
                    // An unknown npc gives a fresh empty list, never null.
                    return new List<List<int>>();
                }
            } else {
                foreach (var v in dic.Values) {
                    if (v.npcID == npcId) {
                        return v.award;
                    }
                }
                return new List<List<int>>();
            }
        }

        private void analyse()
        {
        }

        public void complete() { }
    }
} 
