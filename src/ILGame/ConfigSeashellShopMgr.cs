/*
 * Loads the seashell shop table from data/ConfigSeashellShop.bin, keyed by id. analyse then builds
 * ids, the list of shown shop entries in display order. getShopIdList hands out that list, which
 * is null until load has run.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSeashellShopMgr : BrinoVex.HotSingleton<ILGame.ConfigSeashellShopMgr>
    {
        private Dictionary<int, ConfigSeashellShopVO> dic;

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
            Dictionary<int, ConfigSeashellShopVO> tempDic = new Dictionary<int, ConfigSeashellShopVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSeashellShop.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSeashellShopVO vo = new ConfigSeashellShopVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSeashellShopVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        public List<int> getShopIdList()
        {
            // Returns the internal list itself, so any change a caller makes to it is seen by
            // later callers.
            return ids;
        }

        void analyse()
        {
            ids = new List<int>();
            foreach (int key in dic.Keys)
            {
                ConfigSeashellShopVO vo = this.getVO(key);
                // Only entries whose isShow equals 1 are listed; any other value hides the entry.
                if (vo.isShow == 1)
                    ids.Add(key);
            }
            // Sorts by ascending index, so indexes 5, 2, 9 give the order 2, 5, 9. List.Sort is
            // not stable, so entries that share an index have no fixed order.
            ids.Sort((int a, int b) =>
            {
                ConfigSeashellShopVO voA = this.getVO(a);
                ConfigSeashellShopVO voB = this.getVO(b);
                return voA.index.CompareTo(voB.index);
            });
        }

        public void complete()
        { }
    }

}
