/*
 * Loads the ConfigDiscountShops binary table into an id-keyed dictionary and keeps a list of the
 * records marked shown, sorted by index, for getDisCountShopsList. load fills dic and then
 * rebuilds that list through analyse.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
	/// <summary>
	///打折商店-兼容老档
	/// </summary>
    public class  ConfigDiscountShopsMgr : HotSingleton<ConfigDiscountShopsMgr>
    {
        private Dictionary<int,ConfigDiscountShopsVO> dic;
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
            Dictionary<int,ConfigDiscountShopsVO> tmpdic = new Dictionary<int,ConfigDiscountShopsVO>();
            // An Int32 count comes first; each record follows as an Int32 length and its bytes.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDiscountShops.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDiscountShopsVO vo = new ConfigDiscountShopsVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            // The list is derived from dic, so analyse runs after the assignment.
            dic = tmpdic;
            analyse();
            
        }
        public ConfigDiscountShopsVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        
        /// <summary>
        /// The list is created once and refilled on each load, so a reference handed out earlier
        /// sees the new contents.
        /// </summary>
        List<ConfigDiscountShopsVO> discountShopsList = new List<ConfigDiscountShopsVO>();
        void analyse()
        {
            setDisCountShopsList();
        
        }


        public void complete()
        {
        }

        /// <summary>
        /// 刷选折扣商店数据
        /// </summary>
        void setDisCountShopsList()
        {
            // Cleared first so a second load does not keep old entries.
            discountShopsList.Clear();
            foreach (KeyValuePair<int, ConfigDiscountShopsVO> item in dic)
            {
                // Only isShow equal to 1 makes a record shown.
                if (item.Value.isShow == 1)
                {
                    discountShopsList.Add(item.Value);
                }
            }
            discountShopsList.Sort(delegate (ConfigDiscountShopsVO vo1, ConfigDiscountShopsVO vo2)
            {
                // A negative result puts vo1 first, giving ascending index order; for example,
                // indexes 4 and 2 give 2, so the index 2 record comes first.
                return vo1.index - vo2.index; 
            });
        }

        /// <summary>
        /// 获取折扣商店商品
        /// </summary>
        /// <returns></returns>
        public List<ConfigDiscountShopsVO> getDisCountShopsList()
        {
            // Returns the live list rather than a copy.
            return discountShopsList;
        }
    }
}
