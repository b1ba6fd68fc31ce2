/*
 * Reads the family story table from a binary config file into a dictionary keyed by id and serves
 * single-row lookups. It keeps no derived data, so analyse and complete do nothing.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFamilyStoryMgr : HotSingleton<ConfigFamilyStoryMgr>
    {
        Dictionary<int, ConfigFamilyStoryVO> dic;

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
            // The new dictionary is swapped in only after all records parse, so a failed load or a
            // repeated id keeps the previous table.
            var newLoadDic = new Dictionary<int, ConfigFamilyStoryVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyStory.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFamilyStoryVO vo = new ConfigFamilyStoryVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for an unknown key. load must have run first, because dic starts out null.
        /// </summary>
        public ConfigFamilyStoryVO getVO(int key)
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
