/*
 * Holds the filtering configuration table, read from a binary file into an id-keyed dictionary,
 * with lookup by id as its only query.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFilteringConfigurationMgr : HotSingleton<ConfigFilteringConfigurationMgr>
    {
        Dictionary<int, ConfigFilteringConfigurationVO> dic;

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
            // A new dictionary per load means reloading replaces the table instead of merging into
            // it. A duplicate id aborts the load and keeps the old table.
            var newLoadDic = new Dictionary<int, ConfigFilteringConfigurationVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFilteringConfiguration.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFilteringConfigurationVO vo = new ConfigFilteringConfigurationVO();
            vo.readFromBytes(reader1);
            // parse runs after the raw fields are read and before the row is stored.
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for a missing key. A prior load is required.
        /// </summary>
        public ConfigFilteringConfigurationVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
        }

        public void complete()
        {
        }

    }
}
