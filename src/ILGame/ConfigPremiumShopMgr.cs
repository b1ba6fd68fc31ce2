/*
 * Loads the premium shop table from binary config into an id-keyed dictionary, then groups its
 * entries by itemType. load reads a 32-bit count and length-prefixed records, each parsed by a new
 * ConfigPremiumShopVO, installs the table and calls analyse. analyse rebuilds the grouping and a
 * list holding one representative entry per item type. getShopByItemType and getAllShop read those
 * derived collections, so they are filled only after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPremiumShopMgr : HotSingleton<ConfigPremiumShopMgr>
    {
        private Dictionary<int, ConfigPremiumShopVO> dic;
        /// <summary>
        /// Maps each itemType to all entries with that type.
        /// </summary>
        private Dictionary<int, List<ConfigPremiumShopVO>> dicShopByItemType = new Dictionary<int, List<ConfigPremiumShopVO>>();
        /// <summary>
        /// Holds the first entry met for each itemType, one per type.
        /// </summary>
        private List<ConfigPremiumShopVO> typeList = new List<ConfigPremiumShopVO>();
        /// <summary>
        /// Clears only dic; the two derived collections keep their contents until analyse runs
        /// again.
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
            Dictionary<int, ConfigPremiumShopVO> dic = new Dictionary<int, ConfigPremiumShopVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPremiumShop.bin", true);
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
                        ConfigPremiumShopVO vo = new ConfigPremiumShopVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        dic.Add(vo.id, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPremiumShopVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

       /// <summary>
       /// Returns the stored list itself, or null for an itemType with no entries.
       /// </summary>
       public List<ConfigPremiumShopVO> getShopByItemType(int itemType)
        {
            if (dicShopByItemType.ContainsKey(itemType))
                return dicShopByItemType[itemType];
            return null;
        }

        public List<ConfigPremiumShopVO> getAllShop()
        {
            return typeList;
        }

        /// <summary>
        /// Example: ids 1 and 2 with itemType 5 and id 3 with itemType 7 give {5: [1, 2], 7: [3]}
        /// and typeList [1, 3]. The order follows dic's enumeration order.
        /// </summary>
        private void analyse()
        {
            // Both collections are emptied first, so a repeated load does not append onto old
            // groups.
            dicShopByItemType.Clear();
            typeList.Clear();
            foreach (var kv in dic)
            {
                var type = kv.Value.itemType;
                if (!dicShopByItemType.ContainsKey(type))
                {
                    dicShopByItemType.Add(type, new List<ConfigPremiumShopVO>());
                    typeList.Add(kv.Value);
                }
                    
                dicShopByItemType[type].Add(kv.Value);
            }
        }

        public void complete()
        {
        }
    }

}
