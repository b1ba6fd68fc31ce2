/*
 * Loads the store table from data/ConfigVIPStore.bin into an id-keyed dictionary, and analyse
 * builds the list of ids whose isShow is 1, sorted by each record's index. getShopIdList returns
 * that list, which is null until load runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 无双会商店
    /// </summary>
    public class ConfigVIPStoreMgr : HotSingleton<ConfigVIPStoreMgr>
    {
        private Dictionary<int, ConfigVIPStoreVO> dic;
    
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
            Dictionary<int, ConfigVIPStoreVO> dictemp = new Dictionary<int, ConfigVIPStoreVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigVIPStore.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigVIPStoreVO vo = new ConfigVIPStoreVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigVIPStoreVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// Ids of visible items in ascending index order; replaced with a new list on every load.
        /// </summary>
        List<int> ids;
        public List<int> getShopIdList()
        {
            return ids;
        }
        private void analyse()
        {
            ids = new List<int>();
            foreach (var key in dic.Keys)
            {
                // getVO works here because dic is assigned before analyse runs; records with any
                // isShow other than 1 are left out.
                if(getVO(key).isShow==1)
                    ids.Add(key);
            }

            // List.Sort is not stable, so ids with equal index may come out in any relative order.
            // Example: index values 2, 0, 1 on ids 10, 11, 12 give [11, 12, 10].
            ids.Sort((idA, idB) => {
                ConfigVIPStoreVO avo = getVO(idA);
                ConfigVIPStoreVO bvo = getVO(idB);
                return avo.index.CompareTo(bvo.index);
            });
        }
    
        public void complete()
        {
        }
            
    }
}
