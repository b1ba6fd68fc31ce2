/*
 * Loads the family shop table from a length-prefixed binary config into an id-keyed dictionary.
 * After each load it builds a list of only the rows flagged for display, ordered by their index
 * field. load must run before getVO or getConfigFamilyShopItemId, since both read the dictionary
 * directly.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFamilyShopMgr : HotSingleton<ConfigFamilyShopMgr>
    {
        Dictionary<int, ConfigFamilyShopVO> dic;
        /// <summary>
        /// Holds the displayed rows. The same instance is cleared and refilled on every load, so
        /// callers holding it see the new contents.
        /// </summary>
        private List<ConfigFamilyShopVO> configFamilyShopList = new List<ConfigFamilyShopVO>();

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
            // Records go into a fresh dictionary that replaces dic only after every record is
            // read. A duplicate id makes Add throw, which leaves the previous table in place.
            var newLoadDic = new Dictionary<int, ConfigFamilyShopVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFamilyShop.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            // Each record is read from its own size-prefixed slice, so a record's reader cannot
            // run on into the next one.
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFamilyShopVO vo = new ConfigFamilyShopVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.id, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        public ConfigFamilyShopVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
            setFamilyShopList();
        }

        public void complete()
        {
        }

        public int getConfigFamilyShopItemId(int id)
        {
            if (dic.ContainsKey(id))
            {
                var ConfigFamilyShopVO = dic[id];
                return ConfigFamilyShopVO.itemId;
            }
            // A missing id gives 0 rather than throwing.
            return 0;
        }

        void setFamilyShopList()
        {
            configFamilyShopList.Clear();
            foreach (KeyValuePair<int, ConfigFamilyShopVO> kv in dic)
            {
                if(kv.Value.isShow == 1)
                {
                    configFamilyShopList.Add(kv.Value);
                }
            }

            // Sorts ascending by index, e.g. indexes 3, 1, 2 come out as 1, 2, 3.
            configFamilyShopList.Sort((a, b) =>
            {
                return a.index - b.index;
            });
        }

        public List<ConfigFamilyShopVO> getFamilyShopList()
        {
            return configFamilyShopList;
        }

    }
}
