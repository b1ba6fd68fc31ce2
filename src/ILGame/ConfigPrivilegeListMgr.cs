/*
 * Reads the privilege list table from binary config into a dictionary keyed by id and answers
 * lookups by key. The data is a 32-bit record count, then for each record a 32-bit length and that
 * many bytes, parsed by its own ConfigPrivilegeListVO. getVO depends on load having set dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrivilegeListMgr : HotSingleton<ConfigPrivilegeListMgr>
    {
        private Dictionary<int, ConfigPrivilegeListVO> dic;

        /// <summary>
        /// Empties the same dictionary, so getVO returns null for all keys until load runs again.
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
            // Assigned to the field only after every record is read, which keeps the previous
            // table if loading fails.
            Dictionary<int, ConfigPrivilegeListVO> dic = new Dictionary<int, ConfigPrivilegeListVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrivilegeList.bin", true);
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
                        ConfigPrivilegeListVO vo = new ConfigPrivilegeListVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Add throws for a duplicate id.
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPrivilegeListVO getVO(int key)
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
