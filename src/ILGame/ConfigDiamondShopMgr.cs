/*
 * Loads the ConfigDiamondShop binary table into an id-keyed dictionary, then derives the list of
 * shop ids whose isShow is 1, sorted by each record's index. getShopIdList returns that list, and
 * getShopID searches it for an item id. load must run before any of these, since analyse reads dic
 * and fills ids.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class  ConfigDiamondShopMgr : HotSingleton<ConfigDiamondShopMgr>
    {
        private Dictionary<int,ConfigDiamondShopVO> dic;
        /// <summary>
        /// 展示的shopId列表
        /// </summary>
        private List<int> ids;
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
            Dictionary<int,ConfigDiamondShopVO> tmpdic = new Dictionary<int,ConfigDiamondShopVO>();
            // Layout is an Int32 count followed by records that each carry an Int32 byte length.
            using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDiamondShop.bin",true)))) {
                int cnt = br.ReadInt32();
                for(int i = 0;i < cnt;i++)
                {
                    int len = br.ReadInt32();
                    using (BinaryReader vr = new BinaryReader(new MemoryStream(br.ReadBytes(len)))) 
                    {
                        ConfigDiamondShopVO vo = new ConfigDiamondShopVO();
                        vo.readFromBytes(vr);
                        vo.parse();
                        tmpdic.Add(vo.id,vo);
                    }
                } 
            }
            dic = tmpdic;
            // analyse reads dic, so it has to follow the assignment.
            analyse();
            
        }
        public ConfigDiamondShopVO getVO(int key)
        {
            if(dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// 获得商店商店列表
        /// </summary>
        /// <returns></returns>
        public List<int> getShopIdList()
        {
            // Returns the live list built by analyse, or null before the first load.
            return ids;
        }


        
        void analyse()
        {
            // A new list is made on each load, so reloads do not duplicate ids.
            ids = new List<int>();
            //获得展示数据
            foreach (var item in dic)
            {
                // Only the exact value 1 counts as shown; any other value leaves the shop out.
                if (item.Value.isShow ==1)
                {
                    ids.Add(item.Key);
                }                
            }
            //排序
            ids.Sort(delegate(int a,int b) {
                // Both ids came from dic, so these lookups always find a VO. List.Sort is not
                // stable, so shops with equal index have no fixed order.
                ConfigDiamondShopVO vo1 = getVO(a);
                ConfigDiamondShopVO vo2 = getVO(b);
                return vo1.index.CompareTo(vo2.index);
            });
        }
    public void complete()
        {
        }
        /// <summary>
        /// 通过物品id获取商店id
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public int getShopID(int itemId)
        {
            // Only shown shops are searched, in ascending index order, and the first whose itemId
            // matches wins. For example, shown shops with index 1 and 2 that both sell the same
            // item return the index 1 shop's id.
            for (int i = 0; i < ids.Count; i++)
            {
                ConfigDiamondShopVO vo = getVO(ids[i]);
                if (vo.itemId == itemId)
                {
                    return vo.id;
                }
            }
            // 0 means no shown shop sells the item.
            return 0;
        }

        private Dictionary<int,List<int>> tempList = new Dictionary<int, List<int>>();
    }
}
