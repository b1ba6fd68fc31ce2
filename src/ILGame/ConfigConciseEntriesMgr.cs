/*
 * Loads concise-entry rows keyed by id and offers a second lookup by the triple of equipType, type
 * and number. The triple index is built lazily from dic on the first getConfigConciseEntriesVO
 * call, so load() has to run before that call.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigConciseEntriesMgr : HotSingleton<ConfigConciseEntriesMgr>
    {
        private Dictionary<int, ConfigConciseEntriesVO> dic;
        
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
            Dictionary<int, ConfigConciseEntriesVO> temp = new Dictionary<int, ConfigConciseEntriesVO>();
            
            // Rows are read as count-prefixed, length-prefixed records and swapped into dic only
            // once all of them have parsed.
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigConciseEntries.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigConciseEntriesVO vo = new ConfigConciseEntriesVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigConciseEntriesVO getVO( int key){
            // Returns null for an unknown id. It throws if load() has not yet assigned dic.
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
        /// Nested index of equipType, then type, then number, leading to the row; it stays null
        /// until first queried.
        /// </summary>
        private Dictionary<int,Dictionary<int, Dictionary<int, ConfigConciseEntriesVO>>> configConciseEntriesDic;

        public ConfigConciseEntriesVO getConfigConciseEntriesVO(int equipType, int type, int number) {
            // The index is built once and then reused. Rows sharing the same triple overwrite each
            // other, so the last one in dic's enumeration order wins.
            if (configConciseEntriesDic == null) {
                configConciseEntriesDic = new Dictionary<int, Dictionary<int, Dictionary<int, ConfigConciseEntriesVO>>>();
                foreach (var kv in dic) {
                    if (!configConciseEntriesDic.ContainsKey(kv.Value.equipType)) {
                        configConciseEntriesDic[kv.Value.equipType] = new Dictionary<int, Dictionary<int, ConfigConciseEntriesVO>>();
                    }
                    if (!configConciseEntriesDic[kv.Value.equipType].ContainsKey(kv.Value.type)) {
                        configConciseEntriesDic[kv.Value.equipType][kv.Value.type] = new Dictionary<int, ConfigConciseEntriesVO>();
                    }
                    configConciseEntriesDic[kv.Value.equipType][kv.Value.type][kv.Value.number] = kv.Value;
                }
            }
            // A missing key at any level returns null. For example, equipType 3 with type 1
            // holding only numbers 1 and 2 gives null for number 4.
            if (configConciseEntriesDic.ContainsKey(equipType)) {
                if (configConciseEntriesDic[equipType].ContainsKey(type)) {
                    if (configConciseEntriesDic[equipType][type].ContainsKey(number)) {
                        return configConciseEntriesDic[equipType][type][number];
                    }
                }
            }
            return null;
        }
    }
}
