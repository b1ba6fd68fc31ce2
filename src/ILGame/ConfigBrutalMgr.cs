/*
 * Loads the brutal table and groups its rows by type in typeDict, so that lookups only filter one
 * type's rows. getListByTypeAndBelong returns every row of a type with a given belong value.
 * getConfig returns the first row that also matches the attribute id and level. analyse rebuilds
 * typeDict at the end of every load.
 */
namespace ILGame
{
    using System.Collections.Generic;

    public class ConfigBrutalMgr : BrinoVex.HotSingleton<ConfigBrutalMgr>
    {
        private Dictionary<int, ConfigBrutalVO> dic;

        //类型-列表
        private Dictionary<int, List<ConfigBrutalVO>> typeDict = new Dictionary<int, List<ConfigBrutalVO>>();

        public override void Destroy()
        {
            if (dic != null) { dic.Clear(); }
        }

        protected override void Init() { }

        public void load()
        {
            Dictionary<int, ConfigBrutalVO> tmpDic = new Dictionary<int, ConfigBrutalVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBrutal.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBrutalVO vo = new ConfigBrutalVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBrutalVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
            // Cleared first, so a repeated load does not add each row to its type list twice.
            typeDict.Clear();
            foreach (var pair in dic)
            {
                if (!typeDict.ContainsKey(pair.Value.type))
                {
                    typeDict.Add(pair.Value.type, new List<ConfigBrutalVO>());
                }
                // Rows are appended in dictionary enumeration order, which sets the order of every
                // list this class returns.
                typeDict[pair.Value.type].Add(pair.Value);
            }
        }

        /// <summary>
        /// 通过类型和所属属性获取列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="belong"></param>
        /// <returns></returns>
        public List<ConfigBrutalVO> getListByTypeAndBelong(int type, int belong)
        {
            // An unknown type returns null, while a known type with no row for that belong returns
            // an empty list, so callers have to handle both.
            if (!typeDict.ContainsKey(type))
            {
                return null;
            }

            // A new list is built on each call, so changing it does not affect typeDict; the VOs
            // inside are still the shared ones.
            List<ConfigBrutalVO> list = new List<ConfigBrutalVO>();
            for (int i = 0; i < typeDict[type].Count; i++)
            {
                if (typeDict[type][i].belong == belong)
                {
                    list.Add(typeDict[type][i]);
                }
            }
            return list;
        }

        public ConfigBrutalVO getConfig(int type, int belong, int attriID, int attriLevel)
        {
            if (!typeDict.ContainsKey(type))
            {
                return null;
            }

            for (int i = 0; i < typeDict[type].Count; i++)
            {
                // All three fields must match as well as the type; if several rows match, the
                // first in list order is returned.
                if (typeDict[type][i].belong == belong
                    && typeDict[type][i].attriId == attriID
                    && typeDict[type][i].attriLevel == attriLevel)
                {
                    return typeDict[type][i];
                }
            }
            // Returns null when the type exists but no row matches.
            return null;
        }

        public void complete() { }
    }
}
