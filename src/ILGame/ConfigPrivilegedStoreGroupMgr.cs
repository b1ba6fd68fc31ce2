/*
 * Loads the privileged store group table from its binary config into an id-keyed dictionary and
 * serves lookups from it. A leading 32-bit integer gives the record count. Each record is a 32-bit
 * byte length followed by that block, which a new ConfigPrivilegedStoreGroupVO reads and parses.
 * Call load before getVO, since dic starts null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrivilegedStoreGroupMgr : HotSingleton<ConfigPrivilegedStoreGroupMgr>
    {
        private Dictionary<int, ConfigPrivilegedStoreGroupVO> dic;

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
            // Building locally and swapping at the end means a thrown exception leaves the old
            // data live.
            Dictionary<int, ConfigPrivilegedStoreGroupVO> dic = new Dictionary<int, ConfigPrivilegedStoreGroupVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrivilegedStoreGroup.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // A per-record reader keeps the next length prefix aligned even if the VO
                    // reads fewer bytes than the block holds.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPrivilegedStoreGroupVO vo = new ConfigPrivilegedStoreGroupVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        /// <summary>
        /// Missing keys return null.
        /// </summary>
        public ConfigPrivilegedStoreGroupVO getVO(int key)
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
