/*
 * Loads the fort totem table from a binary config into an ID-keyed dictionary for lookup. No
 * derived data is built after loading.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFortTotemMgr : HotSingleton<ConfigFortTotemMgr>
    {
        Dictionary<int, ConfigFortTotemVO> dic;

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
            // Rows are collected here first. dic is replaced only after every record reads without
            // error, and a duplicate ID throws out of Add.
            var newLoadDic = new Dictionary<int, ConfigFortTotemVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFortTotem.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            // Each record is read through its own reader over exactly size bytes.
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFortTotemVO vo = new ConfigFortTotemVO();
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
        /// Returns null for missing keys. Calling this before load throws, since dic is null.
        /// </summary>
        public ConfigFortTotemVO getVO(int key)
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
