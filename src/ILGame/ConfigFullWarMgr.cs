/*
 * Reads the full war table from a binary file into an ID-keyed dictionary. It exposes both single
 * lookups and the whole dictionary.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFullWarMgr : HotSingleton<ConfigFullWarMgr>
    {
        Dictionary<int, ConfigFullWarVO> dic;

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
            // Filled before replacing dic, so a failing read or a duplicate ID leaves the prior
            // table.
            var newLoadDic = new Dictionary<int, ConfigFullWarVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFullWar.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFullWarVO vo = new ConfigFullWarVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for an absent key.
        /// </summary>
        public ConfigFullWarVO getVO(int key)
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

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so edits by callers also change what
        /// getVO returns. A later load replaces it with a new instance, and references taken
        /// earlier keep the old one.
        /// </summary>
        public Dictionary<int, ConfigFullWarVO> GetAllTab()
        {
            return dic;
        }

    }
}
