/*
 * Loads collection-store rows from a binary config into a dictionary keyed by id, then splits the
 * shown rows into three id lists by activityType, each sorted by the row's index. load() must run
 * before getVO or getShopIdList, because dic and the lists are only assigned there. analyse runs
 * at the end of load and reads rows back through getVO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigCollectionStoreMgr : HotSingleton<ConfigCollectionStoreMgr>
    {
        private Dictionary<int, ConfigCollectionStoreVO> dic;
        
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
            // Rows go into a fresh dictionary that replaces dic only after every record has
            // parsed. A throw part-way, such as a duplicate id in temp.Add, leaves the previous
            // table in place.
            Dictionary<int, ConfigCollectionStoreVO> temp = new Dictionary<int, ConfigCollectionStoreVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCollectionStore.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    // Each record is length-prefixed and parsed from its own sub-reader, so a VO
                    // that reads fewer bytes than dataLen does not shift the next record.
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCollectionStoreVO vo = new ConfigCollectionStoreVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigCollectionStoreVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        private List<int> ids;
        private List<int> ids2;
        private List<int> ids3;
        /// <summary>
        /// Type 1 returns the activityType 1 list, 2 the activityType 2 list, and any other value
        /// the activityType 3 list. The cached list itself is returned, so changes made by callers
        /// alter it.
        /// </summary>
        public List<int> getShopIdList(int shopType) {
            switch (shopType) {
                case 2: {
                        return ids2;
                    }
                case 1: {
                        return ids;
                    }
                default:
                    return ids3;
            }
        }
        
        private void analyse()
        {
            ids = new List<int>();
            ids2 = new List<int>();
            ids3 = new List<int>();
            foreach(int id in dic.Keys) {
                ConfigCollectionStoreVO vo = getVO(id);
                // Rows whose isShow is not 1 go in no list, and shown rows whose activityType is
                // not 1, 2 or 3 are dropped too.
                if (vo.isShow != 1) continue;
                if (vo.activityType == 1) {
                    ids.Add(id);
                } else if (vo.activityType == 2) {
                    ids2.Add(id);
                } else if (vo.activityType == 3) {
                    ids3.Add(id);
                }
            }
            // Sorts ascending by index, so ids whose index values are 5, 2 and 9 come out in the
            // order 2, 5, 9.
            ids.Sort((int a, int b) =>
            {
                ConfigCollectionStoreVO aa = getVO(a);
                ConfigCollectionStoreVO bb = getVO(b);
                return aa.index.CompareTo(bb.index);
            });
            ids2.Sort((int a, int b) =>
            {
                ConfigCollectionStoreVO aa = getVO(a);
                ConfigCollectionStoreVO bb = getVO(b);
                return aa.index.CompareTo(bb.index);
            });
            ids3.Sort((int a, int b) =>
            {
                ConfigCollectionStoreVO aa = getVO(a);
                ConfigCollectionStoreVO bb = getVO(b);
                return aa.index.CompareTo(bb.index);
            });
        }

        public void complete()
        {
            
        }
    }
}
