/*
 * Reads the gem hide table from a binary config into an id-keyed dictionary for lookups. Nothing
 * else is derived from it.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigGemHideMgr : HotSingleton<ConfigGemHideMgr>
    {
        Dictionary<int, ConfigGemHideVO> dic;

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
            // A new dictionary replaces the old one only after the whole file parses.
            var newLoadDic = new Dictionary<int, ConfigGemHideVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGemHide.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            // Each record's length is read first, then exactly that many bytes are passed to the
            // row's own reader.
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigGemHideVO vo = new ConfigGemHideVO();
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
        /// Returns null for an absent key. Before load, dic is null.
        /// </summary>
        public ConfigGemHideVO getVO(int key)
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
