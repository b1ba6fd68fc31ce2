/*
 * Loads personality-copy rows keyed by id and answers per-id lookups, including the rank of a
 * copy.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigCopyOfPersonalityMgr : HotSingleton<ConfigCopyOfPersonalityMgr>
    {
        private Dictionary<int, ConfigCopyOfPersonalityVO> dic;
        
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
            Dictionary<int, ConfigCopyOfPersonalityVO> temp = new Dictionary<int, ConfigCopyOfPersonalityVO>();
            
            // Each record is an int32 length followed by that many bytes, read after an int32
            // total count.
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCopyOfPersonality.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigCopyOfPersonalityVO vo = new ConfigCopyOfPersonalityVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        temp.Add(vo.id, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        /// <summary>
        /// load() must run first; an unknown key gives null.
        /// </summary>
        public ConfigCopyOfPersonalityVO getVO( int key){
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
        /// Returns the row's rank, or 0 when copyId is not a loaded id. A result of 0 cannot be
        /// told apart from a stored rank of 0.
        /// </summary>
        public int getCultivationType(int copyId)
        {
            if (dic.ContainsKey(copyId))
            {
                return dic[copyId].rank;
            }
            return 0;
        }
    }
}
