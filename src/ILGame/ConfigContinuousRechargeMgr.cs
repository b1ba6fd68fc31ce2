/*
 * Loads continuous-recharge rows from a binary config into a dictionary keyed by each row's ID and
 * exposes them either one by one or as a single list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigContinuousRechargeMgr : HotSingleton<ConfigContinuousRechargeMgr>
    {
        private Dictionary<int, ConfigContinuousRechargeVO> dic;
        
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
            Dictionary<int, ConfigContinuousRechargeVO> temp = new Dictionary<int, ConfigContinuousRechargeVO>();
            
            using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigContinuousRecharge.bin", true))))
            {
                int dataCount = br.ReadInt32();
                
                for(int i = 0; i < dataCount; i++)
                {
                    int dataLen = br.ReadInt32();
                    
                    using(BinaryReader br1 = new BinaryReader(new MemoryStream(br.ReadBytes(dataLen))))
                    {
                        ConfigContinuousRechargeVO vo = new ConfigContinuousRechargeVO();
                        vo.readFromBytes(br1);
                        vo.parse();
                        // Here the key is the ID field. A repeated ID throws and leaves the
                        // earlier dic in place.
                        temp.Add(vo.ID, vo);
                    }
                }
            }
            
            dic = temp;
            analyse();
        }

        public ConfigContinuousRechargeVO getVO( int key){
            if(dic.ContainsKey(key)) return dic[key];
            return null;
        }
        
        /// <summary>
        /// Filled from dic.Values on the first GetAllReward call and then handed out as the same
        /// instance every time.
        /// </summary>
        private List<ConfigContinuousRechargeVO> list;
        public List<ConfigContinuousRechargeVO> GetAllReward() {
            if(list == null) {
                // The order follows the dictionary's value enumeration and no sort is applied.
                // Callers share this list and can change it.
                list = new List<ConfigContinuousRechargeVO>(dic.Values);
            }
            return list;
        }

        private void analyse()
        {
            
        }

        public void complete()
        {
            
        }
    }
}
