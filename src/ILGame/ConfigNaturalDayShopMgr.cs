/*
 * Loads the ConfigNaturalDayShop table keyed by id and keeps a list of all records sorted by
 * specialIndex. analyse rebuilds that list after each load, and getDisCountShopsList returns it as
 * it is. The list is created with the object, so it is empty, not null, before the first load.
 */
namespace ILGame
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNaturalDayShopMgr : HotSingleton<ConfigNaturalDayShopMgr>
    {
        private Dictionary<int, ConfigNaturalDayShopVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Built locally so that dic and the sorted list change only after a successful parse.
            Dictionary<int, ConfigNaturalDayShopVO> _dic = new Dictionary<int, ConfigNaturalDayShopVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNaturalDayShop.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is read from its own length-prefixed slice, keeping the outer
                    // reader on record boundaries.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNaturalDayShopVO vo = new ConfigNaturalDayShopVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNaturalDayShopVO getVO(int key)
        {
            // Gives null for a missing key.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        /// <summary>
        /// A shared list owned by this object; analyse empties and refills it in place, so callers
        /// holding it see the new contents.
        /// </summary>
        List<ConfigNaturalDayShopVO> discountShopsList = new List<ConfigNaturalDayShopVO>();

        private void analyse()
        {
            // Cleared first so that a second load does not keep records from the previous table.
            discountShopsList.Clear();
            foreach (var shopVo in dic)
            {
                discountShopsList.Add(shopVo.Value);
            }

            // Orders records by ascending specialIndex; for example, values 4, 1 and 2 come out as
            // 1, 2, 4. List.Sort is unstable, so records with the same specialIndex have no fixed
            // order.
            discountShopsList.Sort((a,b)=>a.specialIndex-b.specialIndex);
        }

        public void complete()
        {
        }

        public List<ConfigNaturalDayShopVO> getDisCountShopsList()
        {
            // Returns the cached list, not a copy.
            return discountShopsList;
        }
    }
}
