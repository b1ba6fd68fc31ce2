/*
 * Loads the Qixi shop table from binary config into a dictionary keyed by ID, and exposes lookups
 * and a cached list of all entries. After a leading 32-bit count, each record is a 32-bit length
 * plus that many bytes, read and parsed by a new ConfigQixiShopVO. load must run before getVO, and
 * before the first getQiXiShopList call, which fills the cache from dic.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQixiShopMgr : HotSingleton<ConfigQixiShopMgr>
    {
        private Dictionary<int, ConfigQixiShopVO> dic;
        /// <summary>
        /// Stays null until getQiXiShopList is first called.
        /// </summary>
        private List<ConfigQixiShopVO> qixiShopList;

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
            // Built locally and assigned at the end, so a failed load leaves the old table.
            Dictionary<int, ConfigQixiShopVO> dic = new Dictionary<int, ConfigQixiShopVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQixiShop.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    // A per-record reader keeps the outer stream on record boundaries.
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigQixiShopVO vo = new ConfigQixiShopVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigQixiShopVO getVO(int key)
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
        /// Fills the cache once; every later call returns that same list, even after dic is
        /// reloaded.
        /// </summary>
        public List<ConfigQixiShopVO> getQiXiShopList()
        {
            if (qixiShopList == null)
            {
                qixiShopList = new List<ConfigQixiShopVO>();
                foreach (var vo in dic)
                {
                    qixiShopList.Add(vo.Value);
                }
            }
            return qixiShopList;
        }
    }

}
