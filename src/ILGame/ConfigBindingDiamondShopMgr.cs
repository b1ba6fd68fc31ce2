/*
 * Loads the binding-diamond shop table and, during load, builds a list of the ids whose isShow
 * equals 1, ordered by each entry's index field. getShopIdList returns that list. Both
 * getShopIdList and getVO depend on load having run.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBindingDiamondShopMgr : BrinoVex.HotSingleton<ConfigBindingDiamondShopMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBindingDiamondShopVO> dic;
        /// <summary>
        /// Replaced by a new list on every analyse call; it is null before the first load.
        /// </summary>
        private List<int> ids;
        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBindingDiamondShopVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBindingDiamondShopVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBindingDiamondShop.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBindingDiamondShopVO vo = new ConfigBindingDiamondShopVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBindingDiamondShopVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }
        
        public List<int> getShopIdList()
        {
            // Returns the same list instance that analyse built, so changes made by a caller show
            // up on later calls.
            return ids;
        }

        private void analyse()
        {
            ids = new List<int>();
            foreach (int key in dic.Keys)
            {
                // Rows with any isShow other than 1 stay out of the list, but getVO still finds
                // them.
                if (getVO(key).isShow == 1)
                {
                    ids.Add(key);
                }
            }

            // Sorted ascending by index, so ids 10, 11 and 12 with indexes 3, 1 and 2 come out as
            // [11, 12, 10]; List.Sort is unstable, so rows with equal index may appear in either
            // order.
            ids.Sort((a, b) =>
            {
                var itemA = getVO(a);
                var itemB = getVO(b);
                return itemA.index.CompareTo(itemB.index);
            });
        }

        public void complete() { }
    }
}
