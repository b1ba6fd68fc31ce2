/*
 * Loads daily discount shop rows keyed by id, wraps each row in a ConfigDiscountShopsVO, and keeps
 * the wrappers in a list sorted by specialIndex. analyse refills that list in place at the end of
 * every load(), and getDisCountShopsList hands it out directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;


namespace ILGame
{
    public class ConfigDailyDiscountShopMgr : HotSingleton<ConfigDailyDiscountShopMgr>
    {
        private Dictionary<int, ConfigDailyDiscountShopVO> dic;
        public override void Destroy()
        {
            if(dic!=null) 
                dic.Clear();
        }
		
        protected override void Init()
        {
            
        }
		
        public void load()
        {
            Dictionary<int, ConfigDailyDiscountShopVO> temp = new Dictionary<int, ConfigDailyDiscountShopVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDailyDiscountShop.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigDailyDiscountShopVO vo = new ConfigDailyDiscountShopVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigDailyDiscountShopVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        /// <summary>
        /// Holds ConfigDiscountShopsVO wrappers rather than the loaded rows, so getVO and this list
        /// return different objects for the same id.
        /// </summary>
        List<ConfigDiscountShopsVO> discountShopsList = new List<ConfigDiscountShopsVO>();
        private void analyse()
        {
            discountShopsList.Clear();
            foreach (var kv in dic)
            {
                // A new wrapper is made for each row on every load, and the wrapper's specialIndex
                // is what the sort below uses.
                ConfigDiscountShopsVO vo = new ConfigDiscountShopsVO(kv.Value);
                discountShopsList.Add(vo);
            }
            // Sorts ascending, so specialIndex values 5, 1 and 3 become 1, 3, 5. Rows with equal
            // specialIndex have no set relative order.
            discountShopsList.Sort((ConfigDiscountShopsVO a,ConfigDiscountShopsVO b)=> {
                return a.specialIndex - b.specialIndex;
            });
        }

        public void complete()
        {
            
        }
        public List<ConfigDiscountShopsVO> getDisCountShopsList() {
            return discountShopsList;
        }
    }
}
