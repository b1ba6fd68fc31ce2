/*
 * Loads the hamlet table from a binary config keyed by id. analyse then builds a list of the rows
 * whose isUse is 1, and the map and pvp queries search that list. isCross reads dic directly, so
 * it also sees rows whose isUse is not 1. load has to run before any query, because the list and
 * dic start out null.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigHamletMgr : HotSingleton<ConfigHamletMgr>
    {
        private Dictionary<int, ConfigHamletVO> dic;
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
            Dictionary<int, ConfigHamletVO> dictionary=new Dictionary<int, ConfigHamletVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigHamlet.bin",isBin: true))))
            {
                // The format is an int32 row count, then for each row an int32 length and that
                // many bytes.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    // A per-row reader keeps the outer reader aligned however much readFromBytes
                    // reads.
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigHamletVO cvo = new ConfigHamletVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A repeated id throws. dic and the list are updated only after the whole
                        // file reads.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigHamletVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        private void analyse()
        {
            setConfigHamletList();
        }

        public void complete()
        {
        }
        #region 用户自定义方法
        /// <summary>
        /// Holds the rows with isUse equal to 1, in dic's enumeration order. It is replaced with a
        /// new list on each load.
        /// </summary>
        List<ConfigHamletVO> configHamletVOList;
        private void setConfigHamletList()
        {
            configHamletVOList = new List<ConfigHamletVO>();
            foreach (var item in dic)
            {
                if (item.Value.isUse == 1)
                {
                    configHamletVOList.Add(item.Value);
                }
            }
        }
        public List<ConfigHamletVO> getConfigHamletList()
        {
            return configHamletVOList;
        }
        /// <summary>
        /// Returns the row's pvpType, or 1 when the id is unknown.
        /// </summary>
        public int isCross(int id)
        {
            if (dic.ContainsKey(id))
            {
                return dic[id].pvpType;
            }
            return 1;
        }


        /// <summary>
        /// Returns the mapId of the first listed row whose showMap equals the argument, or 0 when
        /// none matches. For example, if a row has showMap 12 and mapId 30, then getShowMapId(12)
        /// returns 30.
        /// </summary>
        public int getShowMapId(int mapId)
        {
            for (int i = 0; i < configHamletVOList.Count; i++)
            {
                if (configHamletVOList[i].showMap== mapId)
                {
                    return configHamletVOList[i].mapId;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the first listed row with that pvpType, or null. When several rows share a
        /// pvpType, list order decides which one is returned.
        /// </summary>
        public ConfigHamletVO getVoByPvp(int pvpType)
        {
            for (int  i = 0;  i< configHamletVOList.Count ;  i++)
            {
                if (configHamletVOList[i].pvpType== pvpType)
                {
                    return configHamletVOList[i];
                }
            }
            return null;
        }
        #endregion
    }
}
