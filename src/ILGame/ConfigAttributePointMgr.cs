/*
 * Loads attribute-point plans keyed by ID, then analyse splits them into two lists by ID range,
 * each ordered by its sort field. GetAllNaturePlan and GetAllAttributePlan return those shared
 * lists, and GetAllPlanConfig returns the dictionary itself, so callers that modify them change
 * the manager's state.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigAttributePointMgr : HotSingleton<ConfigAttributePointMgr>
    {
        // 性格加点
        private List<ConfigAttributePointVO> natures = new List<ConfigAttributePointVO>();
        // 属性加点
        private List<ConfigAttributePointVO> attributes = new List<ConfigAttributePointVO>();

        Dictionary<int, ConfigAttributePointVO> dic;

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
            // Swaps in the new dictionary only after all records parse; a duplicate ID throws and
            // leaves the previous data.
            Dictionary<int, ConfigAttributePointVO> m_newDic = new Dictionary<int, ConfigAttributePointVO>();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigAttributePoint.bin", true))))
            {
                var dicLength = reader.ReadInt32();
                for (int i = 0; i < dicLength; i++)
                {
                    // The length prefix bounds each record so that the outer reader stays aligned.
                    var len = reader.ReadInt32();
                    using (BinaryReader byte_reader = new BinaryReader(new MemoryStream(reader.ReadBytes(len))))
                    {
                        ConfigAttributePointVO vo = new ConfigAttributePointVO();
                        vo.readFromBytes(byte_reader);
                        vo.parse();
                        m_newDic.Add(vo.ID, vo);
                    }
                }
            }
            dic = m_newDic;
			this.analyse();
        }

        public ConfigAttributePointVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            return null;
        }

        private void analyse()
        {
            // Both lists are cleared first, so running analyse again does not duplicate entries.
            natures.Clear();
            attributes.Clear();
            foreach (ConfigAttributePointVO vo in this.dic.Values)
            {
                List<ConfigAttributePointVO> targetlist;
                // IDs of 200 and above go to attributes; lower IDs go to natures.
                if (vo.ID >= 200)
                {
                    targetlist = this.attributes;
                }
                else
                {
                    targetlist = this.natures;
                }
                if (targetlist.Count > 0)
                {
                    int index = 0;
                    // Finds the first entry with a larger sort and inserts before it. If no entry
                    // is larger, index becomes -1 and the entry is appended. Equal sort values go
                    // after the existing ones, so sorts [1,3] plus 2 give [1,2,3], and [1,3] plus
                    // 3 gives [1,3,3].
                    for (int i = 0; i < targetlist.Count; i++)
                    {
                        if (vo.sort < targetlist[i].sort)
                        {
                            index = i;
                            break;
                        }
                        else if (i == targetlist.Count - 1)
                        {
                            index = -1;
                        }
                    }
                    if (index >= 0)
                    {
                        targetlist.Insert(index, vo);
                    }
                    else
                    {
                        targetlist.Add(vo);
                    }
                }
                else
                {
                    // The first entry of an empty list needs no search.
                    targetlist.Add(vo);
                }
            }
        }

        public void complete()
        {
        }

        /// <summary>
        ///  获取所有性格加点
        /// </summary>
        /// <returns></returns>
        public List<ConfigAttributePointVO> GetAllNaturePlan()
        {
            return natures;
        }
        /// <summary>
        ///  获取所有属性加点
        /// </summary>
        /// <returns></returns>
        public List<ConfigAttributePointVO> GetAllAttributePlan()
        {
            return attributes;
        }

        /// <summary>
        ///  获取所有属性加点
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ConfigAttributePointVO> GetAllPlanConfig()
        {
            return dic;
        }
    }
}
