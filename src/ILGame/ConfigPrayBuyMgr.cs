/*
 * Reads the pray buy table from its binary config into a dictionary keyed by ID and answers
 * lookups by key. The stream is a 32-bit record count, then for each record a 32-bit length and
 * that many bytes, handed to a new ConfigPrayBuyVO to read and parse. getVO needs load to have
 * run, since dic is null before it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrayBuyMgr : HotSingleton<ConfigPrayBuyMgr>
    {
        private Dictionary<int, ConfigPrayBuyVO> dic;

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
            // The local table is published only after all records succeed, so a failure keeps the
            // previous one.
            Dictionary<int, ConfigPrayBuyVO> dic = new Dictionary<int, ConfigPrayBuyVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrayBuy.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // Isolating each record's bytes keeps the outer position correct whatever the
                    // VO consumes.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPrayBuyVO vo = new ConfigPrayBuyVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Duplicate IDs throw and abort the load.
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPrayBuyVO getVO(int key)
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
    }

}
