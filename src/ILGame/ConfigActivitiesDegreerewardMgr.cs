/*
 * Loads degree-reward rows keyed by id and keeps the subset whose degreereward list is non-empty.
 * getDegreerewardList returns that subset directly for 0. For any other value it returns a list
 * whose rewards are extended with entries looked up through ConfigActivityDropsMgr, so that
 * manager must be loaded before the first nonzero call.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigActivitiesDegreerewardMgr : HotSingleton<ConfigActivitiesDegreerewardMgr>
    {
        Dictionary<int, ConfigActivitiesDegreerewardVO> dic;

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
            // Builds a new dictionary and swaps it in only after all records parse; a duplicate id
            // throws and keeps the old table.
            Dictionary<int, ConfigActivitiesDegreerewardVO> m_newDic = new Dictionary<int, ConfigActivitiesDegreerewardVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigActivitiesDegreereward.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // Reads the length prefix first so that each record is parsed from exactly its
                    // own bytes.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigActivitiesDegreerewardVO vo = new ConfigActivitiesDegreerewardVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.id, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigActivitiesDegreerewardVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        private void analyse()
        {
            this.setDegreerewardList();
        }

        public void complete()
        {
        }

        private List<ConfigActivitiesDegreerewardVO> degreerewardVoList = new List<ConfigActivitiesDegreerewardVO>();
        private void setDegreerewardList()
        {
            // Keeps only rows with at least one reward entry, in dictionary enumeration order.
            degreerewardVoList.Clear();
            foreach (var item in dic)
            {
                if (item.Value.degreereward.Count > 0)
                    degreerewardVoList.Add(item.Value);
            }
        }

        public List<ConfigActivitiesDegreerewardVO> getDegreerewardList(int isActivityDrops)
        {
            // Zero means plain rewards. Any other value is passed on as the actId that rows in the
            // drops table must match.
            if (isActivityDrops != 0)
            {
                return getActivityDrops(isActivityDrops);
            }
            return degreerewardVoList;
        }

        private List<ConfigActivitiesDegreerewardVO> activityDropsList;
        private List<ConfigActivitiesDegreerewardVO> getActivityDrops(int isActivityDrops)
        {
            // The merged list is built once, on the first nonzero call, and later calls return it
            // unchanged whatever value they pass.
            if (activityDropsList == null)
            {
                activityDropsList = new List<ConfigActivitiesDegreerewardVO>();
                for (int i = 0; i < degreerewardVoList.Count; i++)
                {
                    var item = degreerewardVoList[i];
                   // Asks for drops whose first condition equals this row's id and whose type is
                   // 2; each result is a triple whose last value is isBind.
                   var propList = ConfigActivityDropsMgr.Ins.activityDropsTypeList(item.id, 2, isActivityDrops);
                    if (propList.Count > 0)
                    {
                        // A new object holds the merged rewards so the row in dic and
                        // degreerewardVoList keeps its own list; for example, rewards [[a]] plus
                        // drops [[b]] give [[a],[b]].
                        ConfigActivitiesDegreerewardVO vo = new ConfigActivitiesDegreerewardVO();
                        vo.id = item.id;
                        vo.degree = item.degree;
                        vo.degreereward = new List<List<int>>();
                        vo.degreereward.AddRange(item.degreereward);
                        vo.degreereward.AddRange(propList);
                        activityDropsList.Add(vo);
                    }
                    else
                    {
                        // Rows without matching drops are added as the same object, not a copy.
                        activityDropsList.Add(item);
                    }
                }
            }
            return activityDropsList;
        }
    }
}
