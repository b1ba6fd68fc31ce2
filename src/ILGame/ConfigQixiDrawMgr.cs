/*
 * Loads the Qixi draw table from binary config into a dictionary keyed by ID, and offers lookups
 * and a list of all entries. Records come as a 32-bit count, then for each record a 32-bit length
 * and its bytes, each read and parsed by a new ConfigQixiDrawVO. The list is built lazily from dic
 * the first time it is asked for, so load must come before both getVO and getQixiDrawVOList.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQixiDrawMgr : HotSingleton<ConfigQixiDrawMgr>
    {
        private Dictionary<int, ConfigQixiDrawVO> dic;
        /// <summary>
        /// Null until getQixiDrawVOList first runs.
        /// </summary>
        private List<ConfigQixiDrawVO> qixiDrawVOList;

        /// <summary>
        /// Leaves qixiDrawVOList untouched; only dic is emptied.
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
            Dictionary<int, ConfigQixiDrawVO> dic = new Dictionary<int, ConfigQixiDrawVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQixiDraw.bin", true);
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
                        ConfigQixiDrawVO vo = new ConfigQixiDrawVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Duplicate IDs make Add throw.
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigQixiDrawVO getVO(int key)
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
        /// Built once from whatever dic holds at the first call. Later calls, including after
        /// another load, return that same list instance.
        /// </summary>
        public List<ConfigQixiDrawVO> getQixiDrawVOList()
        {
            if (qixiDrawVOList == null)
            {
                qixiDrawVOList = new List<ConfigQixiDrawVO>();
                foreach(KeyValuePair<int, ConfigQixiDrawVO> vo in dic)
                {
                    qixiDrawVOList.Add(vo.Value);
                }
            }
            return qixiDrawVOList;
                
        }
    }

}
