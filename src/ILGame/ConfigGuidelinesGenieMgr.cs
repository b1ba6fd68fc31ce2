/*
 * Loads the guideline genie table from a binary config keyed by id. After loading, analyse splits
 * the rows into a flat list and a by-type index, both of which leave out the row whose id is
 * EasterEggID. That row stays reachable only through getVO and getEasterEggVO. Both derived
 * collections are rebuilt on every load, and Destroy clears only dic.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGuidelinesGenieMgr : HotSingleton<ConfigGuidelinesGenieMgr>
    {
        private Dictionary<int, ConfigGuidelinesGenieVO> dic;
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
            Dictionary<int, ConfigGuidelinesGenieVO> dictionary=new Dictionary<int, ConfigGuidelinesGenieVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGuidelinesGenie.bin",isBin: true))))
            {
                // The input holds an int32 row count, then an int32 length prefix and that many
                // bytes for each row.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // A separate reader per row keeps the outer stream aligned to the length
                    // prefixes.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGuidelinesGenieVO cvo = new ConfigGuidelinesGenieVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A repeated id throws from Add. dic is assigned only after the loop, so a
                        // failed load keeps the old table.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigGuidelinesGenieVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// Every loaded row except the EasterEggID one, in dic's enumeration order.
        /// </summary>
        private List<ConfigGuidelinesGenieVO> list = new List<ConfigGuidelinesGenieVO>();
        /// <summary>
        /// Maps a type value to its rows, excluding the EasterEggID row. It is public, so code
        /// outside this class can change it.
        /// </summary>
        public Dictionary<int, List<ConfigGuidelinesGenieVO>> typeListDic = new  Dictionary<int, List<ConfigGuidelinesGenieVO>>();
        public const int EasterEggID = 6;
        public List<ConfigGuidelinesGenieVO> getAutoSpriteGuideList()
        {
            return list;
        }

        public List<ConfigGuidelinesGenieVO> getAutoSpriteGuideList(int type)
        {
            if (typeListDic.ContainsKey(type))
            {
                return typeListDic[type];
            }
            // Returns null when no non-excluded row has that type.
            return null;
        }

        public ConfigGuidelinesGenieVO getEasterEggVO()
        {
            // Reads the excluded row directly from dic, and returns null if the table has no row
            // with id 6.
            return getVO(EasterEggID);
        }

        private void analyse()
        {
            // Both collections are cleared before refilling, so a reload does not duplicate rows.
            list.Clear();
            typeListDic.Clear();
            foreach (var item in dic)
            {
                // For example, rows with ids 5, 6 and 7 give a list holding 5 and 7, and row 6 is
                // left only in dic.
                if (item.Value.id != EasterEggID)
                {
                    list.Add(item.Value);
                    if (!typeListDic.ContainsKey(item.Value.type))
                    {
                        typeListDic.Add(item.Value.type,new List<ConfigGuidelinesGenieVO>());
                    }
                    typeListDic[item.Value.type].Add(item.Value);
                }
            }
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        #endregion
    }
}
