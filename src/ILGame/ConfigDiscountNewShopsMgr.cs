/*
 * Loads the ConfigDiscountNewShops binary table into an id-keyed dictionary, then groups its
 * records by itemType. getShopByItemType returns one group, and getAllShop returns one
 * representative record per type. analyse rebuilds both groupings after every load, so their
 * contents always follow the latest table.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
	/// <summary>
	/// 打折折扣商店-新档
	/// </summary>
    public class  ConfigDiscountNewShopsMgr : HotSingleton<ConfigDiscountNewShopsMgr>
    {
		/// <summary>
		/// 商品字典
		/// </summary>
        private Dictionary<int,ConfigDiscountNewShopsVO> dic;
		/// <summary>
		/// 根据道具类型分组
		/// </summary>
		private Dictionary<int,List<ConfigDiscountNewShopsVO>> dicShopByItemType = new Dictionary<int,List<ConfigDiscountNewShopsVO>>();
		/// <summary>
		/// 所有道具类型列表
		/// </summary>
		private List<ConfigDiscountNewShopsVO> typeList = new List<ConfigDiscountNewShopsVO>();
        /// <summary>
        /// Only dic is emptied here; the grouped collections keep their entries until the next load
        /// clears them.
        /// </summary>
        public override void Destroy()
        {
            if(dic != null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }
        public void load()
        {
            Dictionary<int,ConfigDiscountNewShopsVO> tmpdic = new Dictionary<int,ConfigDiscountNewShopsVO>();
            // The format is an Int32 count, then length-prefixed records, each read from its own
            // slice.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDiscountNewShops.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDiscountNewShopsVO vo = new ConfigDiscountNewShopsVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            dic = tmpdic;
            // analyse groups the contents of dic, so it must run after the assignment.
            analyse();
            
        }
        public ConfigDiscountNewShopsVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// 根据道具类型获取商店道具列表
        /// </summary>
		/// <param name="itemType">道具类型</param>
		/// <returns></returns>
        public List<ConfigDiscountNewShopsVO> getShopByItemType(int itemType)
        {
			// Returns the stored group itself, or null for a type with no records.
			if (dicShopByItemType.ContainsKey(itemType))
			{
				return dicShopByItemType[itemType];
			}
			return null;
        }
		
		 /// <summary>
        /// 获取所有道具类型
        /// </summary>
		/// <returns></returns>
        public List<ConfigDiscountNewShopsVO> getAllShop()
        {
			// Holds the first record met for each item type, in dictionary enumeration order.
			return typeList;
        }
        
        void analyse()
        {
			// Both collections are reused across loads, so they are cleared first to avoid stale
			// or doubled entries.
			dicShopByItemType.Clear();
			typeList.Clear();
			foreach (KeyValuePair<int,ConfigDiscountNewShopsVO> item in dic)
			{
				int itemType = item.Value.itemType;
				// The first record of a new type creates its group and becomes that type's entry
				// in typeList. For example, records of types 3, 5, 3 give typeList two entries and
				// group 3 two records.
				if (!dicShopByItemType.ContainsKey(itemType))
				{
					dicShopByItemType.Add(itemType,new List<ConfigDiscountNewShopsVO>());
					typeList.Add(item.Value);
				}
				// Every record, including the first of its type, is appended to its group.
				dicShopByItemType[itemType].Add(item.Value);
			}
        
        }
        public void complete()
        {
        }
    }
}
