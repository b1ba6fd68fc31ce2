/*
 * Reads the practice pet rank table from its binary config into an id-keyed dictionary and answers
 * lookups from it. The data is a 32-bit record count, then for each record a 32-bit length and
 * that many bytes, which a new ConfigPracticePetRankVO reads and then parses. load has to run
 * first; until it does, dic is null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPracticePetRankMgr : HotSingleton<ConfigPracticePetRankMgr>
    {
        private Dictionary<int, ConfigPracticePetRankVO> dic;

        /// <summary>
        /// Empties the dictionary in place, so afterwards getVO yields null for every key until
        /// load is called again.
        /// </summary>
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
            // The dictionary is built locally and assigned only after every record is read, so a
            // failed load leaves the old table.
            Dictionary<int, ConfigPracticePetRankVO> dic = new Dictionary<int, ConfigPracticePetRankVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPracticePetRank.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // Bounding each VO to its own block moves the outer reader past the length
                    // prefix and the block, whatever the VO reads. For example, a 20-byte record
                    // advances it 4 + 20 bytes.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPracticePetRankVO vo = new ConfigPracticePetRankVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // A repeated id makes Dictionary.Add throw and ends the load.
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPracticePetRankVO getVO(int key)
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

        public Dictionary<int, ConfigPracticePetRankVO> GetAllTab()
        {
            return dic;
        }
    }

}
