/*
 * Loads the Qixi novice table from binary config into an id-keyed dictionary and reads a count
 * from an entry's assignment list. The data is a 32-bit record count followed by length-prefixed
 * blocks, each read and parsed by its own ConfigQixiNoviceVO. Both getVO and getMaxCount read dic,
 * so load must run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQixiNoviceMgr : HotSingleton<ConfigQixiNoviceMgr>
    {
        private Dictionary<int, ConfigQixiNoviceVO> dic;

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
            // Installed only after all records load, so a failure keeps the old table.
            Dictionary<int, ConfigQixiNoviceVO> dic = new Dictionary<int, ConfigQixiNoviceVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQixiNovice.bin", true);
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
                        ConfigQixiNoviceVO vo = new ConfigQixiNoviceVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigQixiNoviceVO getVO(int key)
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
        /// Takes the second element of the entry's assignment, so assignment [3, 10] returns 10. An
        /// unknown id, or a list with fewer than two elements, returns 0.
        /// </summary>
        public int getMaxCount (int id)
        {
            // The Count check guards the index, so a one-element list does not throw.
            if (dic.ContainsKey(id) && dic[id].assignment.Count > 1)
            {
                return dic[id].assignment[1];
            }
            return 0;
        }
    }

}
