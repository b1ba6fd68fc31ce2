/*
 * Loads the treasure-house table from data/ConfigTreasureHouse.bin, keyed by id, then analyse
 * builds two derived views: a two-level menu tree from each record's treeIndex pair, and maps from
 * secondID to record split by goodsType. getMainMenuList, getSubMenuList and getComposeList walk
 * the tree from top to bottom, and getSecondIDConfigTreasureData reads the secondID maps. These
 * views are rebuilt on each load and left untouched by Destroy.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    public class ConfigTreasureHouseMgr : HotSingleton<ConfigTreasureHouseMgr>
    {
        private Dictionary<int, ConfigTreasureHouseVO> dic;
    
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
            Dictionary<int, ConfigTreasureHouseVO> dictemp = new Dictionary<int, ConfigTreasureHouseVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTreasureHouse.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigTreasureHouseVO vo = new ConfigTreasureHouseVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTreasureHouseVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        
        /// <summary>
        /// Maps treeIndex[0] (main menu key) to treeIndex[1] (sub menu key) to the record at that
        /// leaf.
        /// </summary>
        public Dictionary<int,Dictionary<int,ConfigTreasureHouseVO>> treasureHouseDic;

        /// <summary>
        /// secondID to record for every goodsType other than 1; itemSecondIDKeyDic holds goodsType
        /// 1.
        /// </summary>
        Dictionary<int, ConfigTreasureHouseVO> petSecondIDKeyDic;
        Dictionary<int, ConfigTreasureHouseVO> itemSecondIDKeyDic;

        /// <summary>
        /// Main keys in the order each first appears while enumerating dic.
        /// </summary>
        List<int> m_treasureHouseMainMenuList;
        /// <summary>
        /// One shared list, reused by every getSubMenuList call.
        /// </summary>
        List<int> m_subMenuList;
        private void analyse()
        {
            
            // Both steps read only dic, so their order here does not matter, but both need dic
            // assigned first.
            setDicData();
            setSecondDicData();  //设置二级字典数据
        }
    
        public void complete()
        {
        }
        
        public List<int> getMainMenuList()
        {
            return m_treasureHouseMainMenuList;
        }

        public List<int> getSubMenuList(int mainID)
        {
            if (m_subMenuList == null)
            {
                m_subMenuList = new List<int>();
            }
            
            // The same list instance is cleared and returned on each call, so a caller holding an
            // earlier result sees it replaced by the next call's keys.
            m_subMenuList.Clear();
            if (treasureHouseDic.ContainsKey(mainID) )
            {
                m_subMenuList.AddRange(treasureHouseDic[mainID].Keys);
            }
            return m_subMenuList;
        }
        
        //得到合成列表
        public ConfigTreasureHouseVO getComposeList(int mainID, int subID)
        {
            // Returns null unless both levels exist, so an unknown main or sub key never throws.
            if (treasureHouseDic.ContainsKey(mainID) && treasureHouseDic[mainID].ContainsKey(subID) )  return treasureHouseDic[mainID][subID];
            return null;
        }

        /// <summary>
        /// 设置二级字典数据
        /// </summary>
        private void setDicData()
        {
            treasureHouseDic = new Dictionary<int, Dictionary<int, ConfigTreasureHouseVO>>();
            m_treasureHouseMainMenuList = new List<int>();
            
            foreach (int id in dic.Keys)
            {
                ConfigTreasureHouseVO tmp = dic[id];
                // Reads treeIndex[0] and treeIndex[1] for every record, so each record needs at
                // least two entries there.
                if (!treasureHouseDic.ContainsKey(tmp.treeIndex[0]))
                {
                    treasureHouseDic[tmp.treeIndex[0]] = new Dictionary<int, ConfigTreasureHouseVO>();
                    m_treasureHouseMainMenuList.Add(tmp.treeIndex[0]);
                }
              
                if (!treasureHouseDic[tmp.treeIndex[0]].ContainsKey(tmp.treeIndex[1]))
                {
                    treasureHouseDic[tmp.treeIndex[0]][tmp.treeIndex[1]] = new ConfigTreasureHouseVO();
                }
                // When two records share a treeIndex pair, the later one overwrites the earlier;
                // for example, ids 4 and 8 both at [1, 2] leave treasureHouseDic[1][2] as
                // whichever is enumerated last.
                treasureHouseDic[tmp.treeIndex[0]][tmp.treeIndex[1]] = tmp;
            }
        }

        void setSecondDicData()
        {
            petSecondIDKeyDic = new Dictionary<int, ConfigTreasureHouseVO>();
            itemSecondIDKeyDic = new Dictionary<int, ConfigTreasureHouseVO>();
            foreach (int id in dic.Keys)
            {
                ConfigTreasureHouseVO tmp = dic[id];
                // goodsType 1 goes to the item map and any other value goes to the pet map; a
                // repeated secondID within one map keeps the last record enumerated.
                if (tmp.goodsType == 1)
                {
                    itemSecondIDKeyDic[tmp.secondID] = tmp;
                }
                else
                {
                    petSecondIDKeyDic[tmp.secondID] = tmp;
                }
            }
        }

        public int getSecondIDConfigTreasureData(int goodsType,int secondID)
        {
            if (goodsType == 1)
            {
                if (itemSecondIDKeyDic.ContainsKey(secondID))
                {
                    return itemSecondIDKeyDic[secondID].goodsType2;
                }
                    
            }
            else
            {
                if (petSecondIDKeyDic.ContainsKey(secondID))
                {
                    return petSecondIDKeyDic[secondID].goodsType2;
                }
            }

            // 0 is returned when the secondID is absent from the map that goodsType selects, so
            // this result cannot be told apart from a record whose goodsType2 is 0.
            return 0;
        }
    }
}
