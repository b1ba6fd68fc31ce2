/*
 * Loads cultivation rows keyed by id and answers two kinds of query: rank lookups and reward
 * display lists. The reward lists can be extended with activity-drop rewards from
 * ConfigActivityDropsMgr. load() has to run first, since every query reads dic.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigCultivationMgr : HotSingleton<ConfigCultivationMgr>
    {
        private Dictionary<int, ConfigCultivationVO> dic;
        
        public override void Destroy()
        {
            if(dic!=null) 
                dic.Clear();
        }
		
        protected override void Init()
        {
            
        }
		
        public void load()
        {
            Dictionary<int, ConfigCultivationVO> temp = new Dictionary<int, ConfigCultivationVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCultivation.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCultivationVO vo = new ConfigCultivationVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigCultivationVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        
        private void analyse()
        {
            
        }

        public void complete()
        {
            
        }

        /// <summary>
        /// Gives the row's rank, or 0 for an id that is not loaded.
        /// </summary>
        public int getCultivationType(int copyId)
        {
            if (dic.ContainsKey(copyId))
            {
                return dic[copyId].rank;
            }
            return 0;
        }

        public List<List<int>> getRewardShow(int isActivityDrops, int key) {
            // An isActivityDrops of 0 returns the row's own rewardshow. key must be a loaded id,
            // since dic[key] throws KeyNotFoundException otherwise.
            if (isActivityDrops != 0) {
                // When the activity yields rewards, a new list holds the row's rewards first and
                // the activity rewards after, so 2 base entries and 1 drop give 3 entries.
                // Otherwise the stored list itself is returned, so callers share it.
                List<List<int>> rewardList = ConfigActivityDropsMgr.Ins.activityDropsTypeList(18, 1, isActivityDrops);
                if (rewardList.Count > 0) {
                    List<List<int>> itemList = new List<List<int>>();
                    itemList.AddRange(dic[key].rewardshow);
                    itemList.AddRange(rewardList);
                    return itemList;
                } else {
                    return dic[key].rewardshow;
                }
            } else {
                return dic[key].rewardshow;
            }
        }
    }
}
