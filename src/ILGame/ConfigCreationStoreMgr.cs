/*
 * Loads creation-store rows keyed by id and keeps every row in a list sorted ascending by
 * specialIndex. analyse rebuilds that list at the end of each load(), so getDisCountShopsList
 * returns an empty list before the first load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigCreationStoreMgr : HotSingleton<ConfigCreationStoreMgr>
    {
        private Dictionary<int, ConfigCreationStoreVO> dic;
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
            Dictionary<int, ConfigCreationStoreVO> temp = new Dictionary<int, ConfigCreationStoreVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCreationStore.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCreationStoreVO vo = new ConfigCreationStoreVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigCreationStoreVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }

        /// <summary>
        /// Created once, then cleared and refilled in place, so a reference obtained earlier sees
        /// the new rows after a reload.
        /// </summary>
        private List<ConfigCreationStoreVO> discountShopsList = new List<ConfigCreationStoreVO>();
        private void analyse()
        {
            discountShopsList.Clear();
            foreach (var kv in dic)
            {
                discountShopsList.Add(kv.Value);
            }
            // Sorts by subtracting specialIndex values, so rows with 3, 1 and 2 end up in the
            // order 1, 2, 3. List.Sort is not stable, so rows with equal specialIndex can come out
            // in any order.
            discountShopsList.Sort((ConfigCreationStoreVO a,ConfigCreationStoreVO b)=> {
                return a.specialIndex - b.specialIndex;
            });
        }

        public void complete()
        {
            
        }
        public List<ConfigCreationStoreVO> getDisCountShopsList() {
            // Returns the internal list, not a copy.
            return discountShopsList;
        }
    }
}
