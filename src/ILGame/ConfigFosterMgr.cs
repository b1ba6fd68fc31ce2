/*
 * Loads foster rows from a binary config into an id-keyed dictionary. After each load it groups
 * the rows by their site value into a second dictionary of lists. getNeedTime reads single rows,
 * and getConfigFosterVOList hands out the grouped map.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFosterMgr : HotSingleton<ConfigFosterMgr>
    {
        Dictionary<int, ConfigFosterVO> dic;

        /// <summary>
        /// Maps each site to its rows. The same instance is cleared and refilled on each load.
        /// </summary>
        private Dictionary<int, List<ConfigFosterVO>> configFosterDic = new Dictionary<int, List<ConfigFosterVO>>();
        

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

        public void load()
        {
            var newLoadDic = new Dictionary<int, ConfigFosterVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFoster.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFosterVO vo = new ConfigFosterVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        public ConfigFosterVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
            setConfigFosterVOList();
        }

        public void complete()
        {
        }

        void setConfigFosterVOList()
        {
            configFosterDic.Clear();
            // Rows join their site's list in dictionary enumeration order. Example: ids 10 (site
            // 1), 11 (site 2) and 12 (site 1) give site 1 → [10, 12] and site 2 → [11].
            foreach (KeyValuePair<int, ConfigFosterVO> kv in dic)
            {
                if (configFosterDic.ContainsKey(kv.Value.site))
                {
                    configFosterDic[kv.Value.site].Add(kv.Value);
                }
                else
                {
                    // The first row seen for a site creates that site's list.
                    List<ConfigFosterVO> _list = new List<ConfigFosterVO>();
                    configFosterDic[kv.Value.site] = _list;
                    configFosterDic[kv.Value.site].Add(kv.Value);
                }
            }
        }

        /// <summary>
        /// Returns the live map rather than a copy, so changes made by callers alter the grouping
        /// until the next load.
        /// </summary>
        public Dictionary<int, List<ConfigFosterVO>> getConfigFosterVOList()
        {
            return configFosterDic;
        }

        public int getNeedTime(int configId)
        {
            if (dic.ContainsKey(configId))
            {
                return dic[configId].NeedTime;
            }
            // Unknown ids give a need time of 0.
            return 0;
        }
        

    }
}
