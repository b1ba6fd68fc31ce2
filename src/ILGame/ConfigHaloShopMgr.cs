/*
 * Reads the halo shop table from a binary config into dic, keyed by id. It also serves a filtered
 * view that holds only rows whose open field equals 1. The view is built lazily on the first
 * GetAllTable call from whatever dic holds at that moment. Nothing in this class resets it, so
 * later load calls do not change it. getVO reads dic directly and also returns rows that are not
 * open.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigHaloShopMgr : HotSingleton<ConfigHaloShopMgr>
    {
        private Dictionary<int, ConfigHaloShopVO> dic;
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
            Dictionary<int, ConfigHaloShopVO> newDic=new Dictionary<int, ConfigHaloShopVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigHaloShop.bin",isBin: true))))
            {
                // The data is an int32 row count, then for each row an int32 byte length and that
                // many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // Each row is read through its own reader, which keeps the outer position tied
                    // to the length prefix.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigHaloShopVO cvo = new ConfigHaloShopVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A duplicate id throws here. dic is replaced only after a full read.
                        newDic.Add(cvo.id, cvo);
                    }
                }
            }
            dic=newDic;
            analyse();
        }

        public ConfigHaloShopVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// The cache of rows with open == 1.
        /// </summary>
        private Dictionary<int, ConfigHaloShopVO> dictionary;

        public Dictionary<int, ConfigHaloShopVO> GetAllTable()
        {
            // The cache is created once. The first call after load fixes its contents, and calling
            // it before load throws because dic is null.
            if (dictionary == null)
            {
                dictionary = new Dictionary<int, ConfigHaloShopVO>();
                foreach (var item in dic)
                {
                    // For example, rows {1: open 1, 2: open 0, 3: open 1} produce a view with keys
                    // 1 and 3.
                    if (item.Value.open == 1)
                    {
                        dictionary.Add(item.Key, item.Value);
                    }
                }
            }
            return dictionary;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        #endregion
    }
}
