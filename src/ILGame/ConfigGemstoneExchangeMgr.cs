/*
 * Loads gemstone exchange rows from a binary config into a dictionary keyed by shopId rather than
 * an id field. On request it builds a shop list of all rows sorted by shopId. That list is built
 * lazily on the first getShopList call and then cached.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigGemstoneExchangeMgr : HotSingleton<ConfigGemstoneExchangeMgr>
    {
        Dictionary<int, ConfigGemstoneExchangeVO> dic;

        /// <summary>
        /// Null until getShopList first runs. load and Destroy leave this field as it is.
        /// </summary>
        private List<ConfigGemstoneExchangeVO> configGemstoneExchangeList;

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
            var newLoadDic = new Dictionary<int, ConfigGemstoneExchangeVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGemstoneExchange.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigGemstoneExchangeVO vo = new ConfigGemstoneExchangeVO();
            vo.readFromBytes(reader1);
            vo.parse();
            // Keyed by shopId, so two rows sharing a shopId make Add throw and stop the load.
            newLoadDic.Add(vo.shopId, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for an unknown shopId.
        /// </summary>
        public ConfigGemstoneExchangeVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
        }

        public void complete()
        {
        }

        //获取商店的列表
        public List<ConfigGemstoneExchangeVO> getShopList()
        {
            // Built only once; later calls return the cached instance.
            if (configGemstoneExchangeList == null)
            {
                configGemstoneExchangeList = new List<ConfigGemstoneExchangeVO>();
                foreach (KeyValuePair<int,ConfigGemstoneExchangeVO> kv in dic)
                {
                    configGemstoneExchangeList.Add(kv.Value);
                }

                // Sorts by ascending shopId, e.g. 5, 2, 9 becomes 2, 5, 9.
                configGemstoneExchangeList.Sort((a, b) =>
                {
                    return a.shopId - b.shopId;
                });
            }

            return configGemstoneExchangeList;

        }

    }
}
