/*
 * Loads the set-word table from data/ConfigSetsWord.bin, keyed by ID, and groups the records by
 * SpecialID so that a set can be looked up as a whole. analyse runs the grouping at the end of
 * load. The name and image queries read the first record of a group, and which record is first
 * follows dic's enumeration order.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSetsWordMgr : BrinoVex.HotSingleton<ILGame.ConfigSetsWordMgr>
    {
        private Dictionary<int, ConfigSetsWordVO> dic;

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
            Dictionary<int, ConfigSetsWordVO> tempDic = new Dictionary<int, ConfigSetsWordVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSetsWord.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSetsWordVO vo = new ConfigSetsWordVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.ID, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSetsWordVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        void analyse()
        {
            // Rebuilds the grouping every time load runs, so it always reflects the dictionary
            // just loaded.
            setSetsWordDic();
        }

        public void complete()
        { }

        /// <summary>
        /// 套装字典
        /// </summary>
        Dictionary<int, List<ConfigSetsWordVO>> setsWordDic = new Dictionary<int, List<ConfigSetsWordVO>>();
        /// <summary>
        /// 设置套装字典
        /// </summary>
        void setSetsWordDic()
        {
            // Emptied first so that a second load does not append records to lists left over from
            // the previous one.
            setsWordDic.Clear();
            foreach (var item in dic)
            {
                // Creates the list the first time a SpecialID appears and appends to it
                // afterwards. For example, three records with SpecialID 7 end up in one list of
                // three.
                if (setsWordDic.ContainsKey(item.Value.SpecialID))
                {
                    setsWordDic[item.Value.SpecialID].Add(item.Value);
                }
                else
                {
                    setsWordDic[item.Value.SpecialID] = new List<ConfigSetsWordVO>();
                    setsWordDic[item.Value.SpecialID].Add(item.Value);
                }
            }
        }

        /// <summary>
        /// 获取套装vo集合
        /// </summary>
        /// <returns>The sets word VO list.</returns>
        /// <param name="specialID">套装ID</param>
        public List<ConfigSetsWordVO> getSetsWordVOList(int specialID)
        {
            List<ConfigSetsWordVO> list = null;
            if(setsWordDic.ContainsKey(specialID))
            {
                // Returns the stored list itself, or null for an unknown set. Callers must check
                // for null, and any change a caller makes to the list shows up in later lookups.
                list = setsWordDic[specialID];
            }
            return list;
        }

        /// <summary>
        /// 获取套装名称
        /// </summary>
        /// <returns>The sets word name.</returns>
        /// <param name="specialID">套装ID</param>
        public string getSetsWordName(int specialID)
        {
            string result = "";
            // Checks the count as well as the key, so element 0 is never read from an empty list.
            // The name comes from the first record's isName language id.
            if (setsWordDic.ContainsKey(specialID) && setsWordDic[specialID].Count > 0)
            { 
                result = FGUIUtils.FormatStringByLangID(setsWordDic[specialID][0].isName);
            }
            return result;
        }
        /// <summary>
        /// 获取套装图片id,spine的索引福在中
        /// </summary>
        /// <returns>The sets word image index.</returns>
        /// <param name="specialID">套装ID</param>
        public int getSetsWordInmage(int specialID)
        {
            int result = 0;
            if(setsWordDic.ContainsKey(specialID) && setsWordDic[specialID].Count > 0)
            {
                // Turns the stored isImage into a zero-based index, so isImage 3 gives 2. A
                // missing set also returns 0, which is the same value that isImage 1 produces.
                result = setsWordDic[specialID][0].isImage - 1;
            }
            return result;
        }
    }

}
