/*
 * Reads the honor shop table from a binary config keyed by id. It then records which ids have
 * isShow equal to 1, so the shop can list only those. load fills dic and analyse rebuilds the id
 * list from it, so getShopIdList returns null before the first load. Destroy clears dic but not
 * the id list.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigHonorShopMgr : HotSingleton<ConfigHonorShopMgr>
    {
        private Dictionary<int, ConfigHonorShopVO> dic;
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigHonorShopVO> dictionary=new Dictionary<int, ConfigHonorShopVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigHonorShop.bin",isBin: true))))
            {
                // An int32 row count comes first. Each row is then an int32 length and that many
                // bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // A separate reader per row stops readFromBytes from reading into the next
                    // row's bytes.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigHonorShopVO cvo = new ConfigHonorShopVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A repeated id throws, and dic is replaced only after a complete read.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigHonorShopVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        List<int> ids;
        /// <summary>
        /// Returns the stored list itself, so changes a caller makes affect later callers.
        /// </summary>
        public List<int> getShopIdList()
        {
            return ids;
        }

        private void analyse()
        {
            // A new list on each load, filled in dic's key order. For example, rows {1: isShow 1,
            // 2: isShow 0} give [1].
            ids = new List<int>();
            foreach (var item in dic.Keys)
            {
                if (getVO(item).isShow == 1)
                    ids.Add(item);
            }
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        #endregion
    }
}
