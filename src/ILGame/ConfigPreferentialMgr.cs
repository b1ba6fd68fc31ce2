/*
 * Loads the preferential table from binary config into a dictionary keyed by id, serving single
 * lookups and the whole table. The bytes start with a 32-bit record count; each record is a 32-bit
 * length plus that many bytes, read and parsed by a new ConfigPreferentialVO. load has to come
 * before getVO and GetAllTabel, as dic is null until it runs.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPreferentialMgr : HotSingleton<ConfigPreferentialMgr>
    {
        private Dictionary<int, ConfigPreferentialVO> dic;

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
            // The dictionary is kept local until the loop ends, so a failed read or duplicate id
            // leaves the old dictionary in place.
            Dictionary<int, ConfigPreferentialVO> dic = new Dictionary<int, ConfigPreferentialVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPreferential.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // Each record gets its own reader, so the outer stream stays aligned on record
                    // boundaries.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPreferentialVO vo = new ConfigPreferentialVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPreferentialVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
        /// <summary>
        /// Returns the live dictionary, not a copy. Edits by callers change what getVO sees, and a
        /// later load replaces it with a new instance.
        /// </summary>
        public Dictionary<int, ConfigPreferentialVO> GetAllTabel()
        {
            return dic;
        }
    }

}
