/*
 * Loads feature teasers from a binary config into an ID-keyed dictionary. After each load it
 * builds two derived lists: all teasers ordered by their sort value, and all IDs in ascending
 * order. CheckNewTeaser compares a stored id against the highest configured id, so it depends on
 * analyse having run.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFeatureTeasersMgr : HotSingleton<ConfigFeatureTeasersMgr>
    {
        Dictionary<int, ConfigFeatureTeasersVO> dic;
        private List<ConfigFeatureTeasersVO> sortList;
        private List<int> idList;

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
            var newLoadDic = new Dictionary<int, ConfigFeatureTeasersVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFeatureTeasers.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFeatureTeasersVO vo = new ConfigFeatureTeasersVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        public ConfigFeatureTeasersVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        void analyse()
        {
            // Both lists are recreated rather than cleared, so references handed out earlier keep
            // the old contents.
            sortList = new List<ConfigFeatureTeasersVO>();
            idList = new List<int>();
            
            foreach (KeyValuePair<int,ConfigFeatureTeasersVO> kv in dic)
            {
                idList.Add(kv.Key);
                ConfigFeatureTeasersVO HeroSkinVO = kv.Value;
                if (sortList.Count == 0)
                {
                    sortList.Add(HeroSkinVO);
                }
                else
                {
                    int index = -1;
                    // Finds the first entry whose sort is strictly greater and inserts before it,
                    // so equal sort values keep dictionary enumeration order. Example: sorts [1,
                    // 3] plus a 2 inserts at index 1, giving [1, 2, 3]. Another 3 finds nothing
                    // greater and is appended.
                    for (int i = 0; i < sortList.Count; i++)
                    {
                        if (sortList[i].sort > HeroSkinVO.sort)
                        {

                            index = i;
                            break;
                        }
                    }

                    if (index >= 0)
                    {
                        sortList.Insert(index, HeroSkinVO);
                    }
                    else
                    {
                        sortList.Add(HeroSkinVO);
                    }
                }
            }
            idList.Sort();
        }

        public List<ConfigFeatureTeasersVO> GetTotalTeaser()
        {
            return sortList;
        }
        public List<int> GetIdList()
        {
            return idList;
        }

        public void complete()
        {
        }
        public bool CheckNewTeaser(int oldId)
        {
            // Before any load, or with an empty table, there is nothing newer to report.
            if (idList == null || idList.Count == 0)
            {
                return false;
            }

            // True when oldId is below the largest id. With ids [4, 7, 9], oldId 7 gives true and
            // oldId 9 gives false.
            return oldId < idList[idList.Count - 1];
        } 
    }
}
