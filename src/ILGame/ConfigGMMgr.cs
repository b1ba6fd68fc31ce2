/*
 * Loads the GM table from its binary config into an ID-keyed dictionary, offering lookup by ID and
 * a row count.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigGMMgr : HotSingleton<ConfigGMMgr>
    {
        Dictionary<int, ConfigGMVO> dic;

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
            // Built whole before replacing dic. Duplicate IDs make Add throw and abort the load.
            var newLoadDic = new Dictionary<int, ConfigGMVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGM.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigGMVO vo = new ConfigGMVO();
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
        /// Returns null for unknown IDs.
        /// </summary>
        public ConfigGMVO getVO(int key)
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
        /// Counts distinct IDs, since rows are keyed by ID. It needs a prior load because dic
        /// starts null, and after Destroy it returns 0.
        /// </summary>
        public int getCount()
        {
            return dic.Count;
        }

    }
}
