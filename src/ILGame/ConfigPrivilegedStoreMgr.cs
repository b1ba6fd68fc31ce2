/*
 * Reads the privileged store table from binary config into a dictionary keyed by id for lookups.
 * The stream begins with a 32-bit record count; each record is a 32-bit length plus that many
 * bytes, read by a fresh ConfigPrivilegedStoreVO and then parsed. dic is null until load runs, so
 * getVO must come after it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrivilegedStoreMgr : HotSingleton<ConfigPrivilegedStoreMgr>
    {
        private Dictionary<int, ConfigPrivilegedStoreVO> dic;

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
            // Published only once all records have been added.
            Dictionary<int, ConfigPrivilegedStoreVO> dic = new Dictionary<int, ConfigPrivilegedStoreVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrivilegedStore.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // Confining each VO to its block stops one record's read from spilling into
                    // the next.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPrivilegedStoreVO vo = new ConfigPrivilegedStoreVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // A duplicate id makes Add throw and ends the load.
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPrivilegedStoreVO getVO(int key)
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
