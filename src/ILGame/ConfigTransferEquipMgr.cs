/*
 * Loads the equipment-transfer table from data/ConfigTransferEquip.bin, keyed by each record's id,
 * then groups the ids by groupName for GetAllTypes. load fills dic and only then calls analyse,
 * which rebuilds the grouping from dic, so the grouping reflects the last successful load; Destroy
 * does not clear it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    public class ConfigTransferEquipMgr : HotSingleton<ConfigTransferEquipMgr>
    {
        private Dictionary<int, ConfigTransferEquipVO> dic;
    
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
            Dictionary<int, ConfigTransferEquipVO> dictemp = new Dictionary<int, ConfigTransferEquipVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTransferEquip.bin",true);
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
                         ConfigTransferEquipVO vo = new ConfigTransferEquipVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTransferEquipVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
    
        private void analyse()
        {
            // Clearing first makes a second load replace the old groups instead of appending
            // duplicate ids to them.
            typeDic.Clear();
            foreach (ConfigTransferEquipVO vo in dic.Values)
            {
                // Example: records 5 and 9 with groupName 2 give typeDic[2] = [5, 9], in dic's
                // enumeration order.
                if (!typeDic.TryGetValue(vo.groupName,out var list))
                {
                    list = new List<int>();
                    typeDic.Add(vo.groupName,list);
                }
                list.Add(vo.id);
            }
           
        }

        /// <summary>
        /// Maps a group key to the ids of the records in that group; created once and refilled by
        /// analyse.
        /// </summary>
        private Dictionary<int, List<int>> typeDic = new Dictionary<int, List<int>>();
        public Dictionary<int, List<int>> GetAllTypes()
        {
            // Returns the live dictionary, not a copy, so a caller that modifies it changes what
            // later callers see.
            return typeDic;
        }
    
        public void complete()
        {
        }
            
    }
}
