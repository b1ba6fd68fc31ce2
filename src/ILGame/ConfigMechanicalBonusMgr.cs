/*
 * Loads the mechanical-bonus table from a binary config into a dictionary keyed by id, and offers
 * lookup by id or by the pair of type and rewardType. The pair index is built lazily, on the first
 * call to getVOListByTypeAndRewardType, from whatever dic holds at that moment. Later calls reuse
 * it without rebuilding. analyse, run at the end of load, does nothing here.
 */
using System.Collections.Generic;
using System.IO;
using ILGame;
using BrinoVex;

namespace ILGame
{
    public class ConfigMechanicalBonusMgr : HotSingleton<ConfigMechanicalBonusMgr>
    {
        #region 变量

        /// <summary>
        /// key: 配置表id也就是id
        /// </summary>
        private Dictionary<int, ConfigMechanicalBonusVO> dic;

        // key: type, value: <key: rewardType, value: list<vo>>
        private Dictionary<int, Dictionary<int, List<ConfigMechanicalBonusVO>>> dicByTypeAndLevel;
        /*--------------------------------------------------------------------------*/
        public override void Destroy()
        {
            if (dic != null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        /// <summary>
        /// 加载配置表
        /// </summary>
        public void load()
        {
            // Rows go into a fresh dictionary that replaces dic only after every record reads. The
            // layout is an int32 count, then per record an int32 length and that many bytes, and a
            // duplicate id throws from Add.
            Dictionary<int, ConfigMechanicalBonusVO> tmpdic = new Dictionary<int, ConfigMechanicalBonusVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMechanicalBonus.bin", true);
            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int rcount = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(rcount))))
                    {
                        ConfigMechanicalBonusVO vo = new ConfigMechanicalBonusVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpdic.Add(vo.id, vo);
                    }
                }
            }
            dic = tmpdic;
            analyse();
        }
        #endregion
        /*--------------------------------------------------------------------------*/
        #region 方法
        /// <summary>
        /// 根据Vo类ConfigMechanicalBonusVO的属性 key 索引返回所在Vo类
        /// </summary>
        public ConfigMechanicalBonusVO getVO(int key)
        {
            // Returns null for unknown ids; load must have run first.
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /*assignment complete*/
        private void analyse()
        {
        }

        public void complete()
        {
        }
        #endregion
        /*--------------------------------------------------------------------------*/

        private void BuildTypeAndRewardTypeDic()
        {
            // An existing index is emptied before refilling, so no groups from an earlier table
            // remain.
            if (dicByTypeAndLevel == null)
            {
                dicByTypeAndLevel = new Dictionary<int, Dictionary<int, List<ConfigMechanicalBonusVO>>>();
            }
            else
            {
                dicByTypeAndLevel.Clear();
            }

            // With no table loaded the index stays empty, so every pair query then returns null.
            if (dic == null)
            {
                return;
            }

            // Each row lands in exactly one list, chosen by its type and rewardType; missing
            // levels are created on first use.
            foreach (ConfigMechanicalBonusVO vo in this.dic.Values)
            {
                if (!dicByTypeAndLevel.ContainsKey(vo.type))
                {
                    dicByTypeAndLevel.Add(vo.type, new Dictionary<int, List<ConfigMechanicalBonusVO>>());
                }

                Dictionary<int, List<ConfigMechanicalBonusVO>> subDic = this.dicByTypeAndLevel[vo.type];
                if (!subDic.ContainsKey(vo.rewardType))
                {
                    subDic.Add(vo.rewardType, new List<ConfigMechanicalBonusVO>());
                }

                subDic[vo.rewardType].Add(vo);
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so callers editing it change later results.
        /// Returns null when either the type or the rewardType has no rows.
        /// </summary>
        public List<ConfigMechanicalBonusVO> getVOListByTypeAndRewardType(int type, int rewardType)
        {
            if (dicByTypeAndLevel == null)
            {
                BuildTypeAndRewardTypeDic();
            }

            if (dicByTypeAndLevel == null)
            {
                return null;
            }

            if (!dicByTypeAndLevel.ContainsKey(type))
            {
                return null;
            }

            Dictionary<int, List<ConfigMechanicalBonusVO>> subDic = this.dicByTypeAndLevel[type];
            if (!subDic.ContainsKey(rewardType))
            {
                return null;
            }

            return subDic[rewardType];
        }
    }
}
