/*
 * Loads daily task award rows from a binary config into a dictionary keyed by id and serves
 * single-row lookups; analyse and complete do nothing.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigDailyTaskAwardMgr : HotSingleton<ConfigDailyTaskAwardMgr>
    {
        private Dictionary<int, ConfigDailyTaskAwardVO> dic;
        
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
            // Rows collect in temp and replace dic only after the whole file has parsed, so a
            // failed load keeps the old table.
            Dictionary<int, ConfigDailyTaskAwardVO> temp = new Dictionary<int, ConfigDailyTaskAwardVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigDailyTaskAward.bin", true))))
            {
                // The file starts with an int32 row count. Each row follows as an int32 length and
                // that many bytes, which BinaryReader reads in little-endian order.
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigDailyTaskAwardVO vo = new ConfigDailyTaskAwardVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigDailyTaskAwardVO getVO( int key){
            // Returns null for unknown keys. dic is null until load() runs.
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        
        private void analyse()
        {
            
        }

        public void complete()
        {
            
        }
    }
}
