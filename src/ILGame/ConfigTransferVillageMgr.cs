/*
 * Loads the village-transfer table from data/ConfigTransferVillage.bin into an id-keyed dictionary
 * plus a list copy of its values, and answers lookups by id, by list position and by mapId. Both
 * are filled in the same load; getVOByIndex and getVOByMapId read only the list, while getCount
 * reads only the dictionary.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 传送村落
    /// </summary>
    public class ConfigTransferVillageMgr : HotSingleton<ConfigTransferVillageMgr>
    {
        private Dictionary<int, ConfigTransferVillageVO> dic;
        
        /// <summary>
        /// Built in analyse from dic.Values; null until load runs, and left intact by Destroy.
        /// </summary>
        private List<ConfigTransferVillageVO> m_list;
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
            Dictionary<int, ConfigTransferVillageVO> dictemp = new Dictionary<int, ConfigTransferVillageVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTransferVillage.bin",true);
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
                         ConfigTransferVillageVO vo = new ConfigTransferVillageVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTransferVillageVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
    
        private void analyse()
        {
            
            // Rebuilt from scratch on each load, so its order is dic's enumeration order at that
            // time.
            m_list = new List<ConfigTransferVillageVO>(dic.Values);
            
        }
        public int getCount()
        {
            return dic.Count;
        }
        
        public ConfigTransferVillageVO getVOByIndex(int index)
        {
            // Out-of-range indexes, negatives included, return null instead of throwing.
            if (index >= 0 && m_list.Count > index)
            {
                return m_list[index];
            }
            return null;
        }

        public ConfigTransferVillageVO getVOByMapId(int mapId)
        {
            // Linear scan that returns the first record whose mapId matches; if several share a
            // mapId, the one earliest in m_list wins, and no match gives null.
            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i].mapId == mapId)
                {
                    return m_list[i];
                }
            }
            return null;
        }
        public void complete()
        {
        }
            
    }
}
