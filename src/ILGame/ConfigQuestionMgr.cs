/*
 * Reads the question table from binary config into a dictionary keyed by id and answers lookups by
 * key. The stream is a 32-bit record count followed, for each record, by a 32-bit length and that
 * many bytes, each read and parsed by its own ConfigQuestionVO. load must run before getVO, as dic
 * is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQuestionMgr : HotSingleton<ConfigQuestionMgr>
    {
        private Dictionary<int, ConfigQuestionVO> dic;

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
            // Kept local until all records load, so a failure keeps the previous table.
            Dictionary<int, ConfigQuestionVO> dic = new Dictionary<int, ConfigQuestionVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQuestion.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigQuestionVO vo = new ConfigQuestionVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Add throws for a repeated id.
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public ConfigQuestionVO getVO(int key)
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
