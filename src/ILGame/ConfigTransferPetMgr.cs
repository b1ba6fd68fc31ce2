/*
 * Loads the pet-transfer table from data/ConfigTransferPet.bin, keyed by id, and builds menus, a
 * map from each typeId to the ids of its records. getPetMenus returns null until load has run,
 * because menus is only created in analyse.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    public class ConfigTransferPetMgr : HotSingleton<ConfigTransferPetMgr>
    {
        private Dictionary<int, ConfigTransferPetVO> dic;
    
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
            Dictionary<int, ConfigTransferPetVO> dictemp = new Dictionary<int, ConfigTransferPetVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTransferPet.bin",true);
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
                         ConfigTransferPetVO vo = new ConfigTransferPetVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTransferPetVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// Maps a typeId to the record ids of that type; a new dictionary is built on every load,
        /// so references taken earlier keep the old data.
        /// </summary>
        private Dictionary<int, List<int>> menus;

        public Dictionary<int, List<int>> getPetMenus()
        {
            // Returns the live dictionary, not a copy.
            return menus;
        }
        //默认正序为时间正序，所以 ID越小次序越小 按ID正序就是按时间正序
        private void analyse()
        {
            // A fresh dictionary per call means repeated loads never mix old and new ids.
            menus = new Dictionary<int, List<int>>();
            foreach (var key in dic.Keys)
            {
                //得到数据 
                if(!menus.ContainsKey(dic[key].typeId))
                    menus[dic[key].typeId]=new List<int>();
                // Example: ids 3 and 7 that both have typeId 1 give menus[1] = [3, 7] when dic
                // yields 3 first; no sort is applied here.
                menus[dic[key].typeId].Add(dic[key].id);
            }
        }
        
        
        
    
        public void complete()
        {
        }
            
    }
}
