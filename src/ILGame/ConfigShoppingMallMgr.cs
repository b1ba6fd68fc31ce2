/*
 * Loads the shopping mall table from data/ConfigShoppingMall.bin, keyed by id. At the end of load,
 * analyse collects the ids of shown entries into ids and orders them by index. getShopIdList
 * returns that list, which stays null until load has run.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigShoppingMallMgr : BrinoVex.HotSingleton<ILGame.ConfigShoppingMallMgr>
    {
        private Dictionary<int, ConfigShoppingMallVO> dic;

        private List<int> ids;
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
            Dictionary<int, ConfigShoppingMallVO> tempDic = new Dictionary<int, ConfigShoppingMallVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigShoppingMall.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigShoppingMallVO vo = new ConfigShoppingMallVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigShoppingMallVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        public List<int> getShopIdList()
        {
            // Hands out the internal list, not a copy. A new list replaces it on each load.
            return ids;
        }

        void analyse()
        {
            ids = new List<int>();
            foreach (int key in dic.Keys)
            {
                ConfigShoppingMallVO vo = this.getVO(key);
                // isShow must be exactly 1 for the entry to appear in the shop list.
                if (vo.isShow == 1)
                    ids.Add(key);
            }
            // Orders by ascending index, so indexes 4, 1, 3 give 1, 3, 4. The sort is unstable, so
            // ties have no fixed order.
            ids.Sort((int a, int b) =>
            {
                ConfigShoppingMallVO voA = this.getVO(a);
                ConfigShoppingMallVO voB = this.getVO(b);
                return voA.index.CompareTo(voB.index);
            });
        }

        public void complete()
        { }
    }

}
