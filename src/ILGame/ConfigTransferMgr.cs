/*
 * Loads the table in data/ConfigTransfer.bin into an id-keyed dictionary plus a list snapshot of
 * the same records, and offers lookup by id, by list index and access to the whole table. analyse
 * builds the list once per load, after dic is assigned, so index lookups follow dic's enumeration
 * order at that moment.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 神谕
    /// </summary>
    public class ConfigTransferMgr : HotSingleton<ConfigTransferMgr>
    {
        private Dictionary<int, ConfigTransferVO> dic;
        
        /// <summary>
        /// Snapshot of dic's values taken in analyse; Destroy clears dic but not this list, so
        /// getCount and getVOByIndex can disagree after Destroy.
        /// </summary>
        private List<ConfigTransferVO> m_list;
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
            Dictionary<int, ConfigTransferVO> dictemp = new Dictionary<int, ConfigTransferVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTransfer.bin",true);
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
                         ConfigTransferVO vo = new ConfigTransferVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTransferVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
    
        private void analyse()
        {
            
            // Copying the values gives the stable integer positions that getVOByIndex needs and a
            // dictionary lacks.
            m_list = new List<ConfigTransferVO>(dic.Values);
            
        }

        /// <summary>
        /// Exposes the live dictionary itself; changes made through it are seen by getVO and
        /// getCount.
        /// </summary>
        public Dictionary<int, ConfigTransferVO> Dic => dic;

        public int getCount()
        {
            return dic.Count;
        }
        
        public ConfigTransferVO getVOByIndex(int index)
        {
            // Both bounds are checked, so -1 or an index equal to the count returns null rather
            // than throwing.
            if (index >= 0 && m_list.Count > index)
            {
                return m_list[index];
            }
            return null;
        }
        
        public List<ConfigTransferVO> getList()
        {
            return m_list;
        }
    
        public void complete()
        {
        }
            
    }
}
