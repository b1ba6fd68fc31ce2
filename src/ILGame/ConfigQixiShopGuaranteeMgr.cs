/*
 * Reads the Qixi shop guarantee table from binary config into a dictionary keyed by ID, serving
 * single lookups and a list of every entry. The bytes hold a 32-bit record count, then for each
 * record a 32-bit length and that many bytes, read and parsed by a new ConfigQixiShopGuaranteeVO.
 * load must run before getVO or getList, because dic is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigQixiShopGuaranteeMgr : HotSingleton<ConfigQixiShopGuaranteeMgr>
    {
        private Dictionary<int, ConfigQixiShopGuaranteeVO> dic;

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
            // Swapped into the field only after the loop, so an exception leaves the prior data.
            Dictionary<int, ConfigQixiShopGuaranteeVO> dic = new Dictionary<int, ConfigQixiShopGuaranteeVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigQixiShopGuarantee.bin", true);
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
                        ConfigQixiShopGuaranteeVO vo = new ConfigQixiShopGuaranteeVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Add throws on a repeated ID.
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigQixiShopGuaranteeVO getVO(int key)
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
        /// Makes a new list from dic's values on each call, so it reflects the current table and
        /// callers may change it freely.
        /// </summary>
        public List<ConfigQixiShopGuaranteeVO> getList()
        {
            return new List<ConfigQixiShopGuaranteeVO>(dic.Values);
        }
    }

}
