/*
 * Loads activity-drop rows keyed by ID and answers reward queries by scanning every row. Both
 * query methods filter rows by their first condition value and activity id. They then turn the
 * qualifying rewardWeight entries into [first, second, isBind] triples.
 * ConfigActivitiesDegreerewardMgr calls activityDropsTypeList with type 2.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigActivityDropsMgr : HotSingleton<ConfigActivityDropsMgr>
    {
        Dictionary<int, ConfigActivityDropsVO> dic;

        public override void Destroy()
        {
            if (dic != null)
                dic.Clear();
        }

        protected override void Init()
        {
        }

        public void load()
        {
            // A new dictionary replaces dic only after all records parse; a duplicate ID throws
            // from Add and keeps the previous data.
            Dictionary<int, ConfigActivityDropsVO> m_newDic = new Dictionary<int, ConfigActivityDropsVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigActivityDrops.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // The length prefix bounds each record, so the next record starts at the right
                    // offset.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigActivityDropsVO vo = new ConfigActivityDropsVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.ID, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigActivityDropsVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }

        public List<List<int>> activityDropsList(int condition, int param, int isActivityDrops)
        {
            // Each call scans the whole table and returns a new list, which is empty when nothing
            // matches.
            List<List<int>> list = new List<List<int>>();
            foreach (var item in dic)
            {
                // A row matches only when its first condition equals condition, its first param
                // equals param and its actId equals isActivityDrops. Rows with an empty condition
                // or param list never match.
                if (item.Value.condition.Count > 0 &&
                    item.Value.param.Count > 0 &&
                    item.Value.condition[0] == condition &&
                    item.Value.param[0] == param &&
                    isActivityDrops == item.Value.actId)
                {
                    for (int i = 0; i < item.Value.rewardWeight.Count; i++)
                    {
                        var array = item.Value.rewardWeight[i];
                        // Only entries whose third value is at least 100 are kept; for example,
                        // [[1001,5,100],[1002,1,50]] with isBind 1 yields [[1001,5,1]].
                        if (array.Count > 0 && array[2] >= 100)
                        {
                            List<int> lt = new List<int>();
                            lt.Add(array[0]);
                            lt.Add(array[1]);
                            lt.Add(item.Value.isBind);
                            list.Add(lt);
                        }
                    }
                }
            }
            return list;
        }

        public List<List<int>> activityDropsTypeList(int condition, int type, int isActivityDrops)
        {
            List<List<int>> list = new List<List<int>>();
            foreach (var item in dic)
            {
                // Matches like activityDropsList, but checks a positive type instead of the first
                // param.
                if (item.Value.condition.Count > 0 &&
                    item.Value.type > 0 &&
                    item.Value.condition[0] == condition &&
                    item.Value.type == type &&
                    item.Value.actId == isActivityDrops)
                {
                    for (int i = 0; i < item.Value.rewardWeight.Count; i++)
                    {
                        var array = item.Value.rewardWeight[i];
                        // Here any positive third value qualifies, so with the same rows
                        // [1002,1,50] would be kept as well.
                        if (array.Count > 0 && array[2] > 0)
                        {
                            List<int> lt = new List<int>();
                            lt.Add(array[0]);
                            lt.Add(array[1]);
                            lt.Add(item.Value.isBind);
                            list.Add(lt);
                        }
                    }
                }
            }
            return list;
        }
    }
}
