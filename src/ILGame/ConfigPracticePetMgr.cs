/*
 * Loads the practice pet table from one binary config file into a dictionary keyed by each
 * record's id, and serves lookups from it. The data is a 32-bit record count, then for each record
 * a 32-bit byte length and that many bytes, which a new ConfigPracticePetVO reads and then parses.
 * load must run before getVO or GetAllTab, because dic stays null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPracticePetMgr : HotSingleton<ConfigPracticePetMgr>
    {
        private Dictionary<int, ConfigPracticePetVO> dic;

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
            // Records go into a local dictionary first. If a read fails or an id repeats, the
            // exception comes before the field is swapped, so the previous table stays in place.
            Dictionary<int, ConfigPracticePetVO> dic = new Dictionary<int, ConfigPracticePetVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPracticePet.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // A separate reader over just this block means a VO that reads too few bytes
                    // cannot shift where the next record's length is read.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPracticePetVO vo = new ConfigPracticePetVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Dictionary.Add throws on a repeated id, which stops the whole load.
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        /// <summary>
        /// Returns null for an unknown key instead of throwing.
        /// </summary>
        public ConfigPracticePetVO getVO(int key)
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

        public Dictionary<int, ConfigPracticePetVO> GetAllTab()
        {
            return dic;
        }
    }

}
