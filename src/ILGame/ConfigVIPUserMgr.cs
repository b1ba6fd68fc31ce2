/*
 * Loads the table in data/ConfigVIPUser.bin into a dictionary keyed by each record's ID field and
 * answers lookups through getVO, which returns null for unknown keys. The dictionary is only
 * assigned at the end of load, so getVO throws if called before any load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 无双会员
    /// </summary>
    public class ConfigVIPUserMgr : HotSingleton<ConfigVIPUserMgr>
    {
        private Dictionary<int, ConfigVIPUserVO> dic;
    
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
            Dictionary<int, ConfigVIPUserVO> dictemp = new Dictionary<int, ConfigVIPUserVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigVIPUser.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                // Record count; a negative value skips the loop and yields an empty table.
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    // Per-record byte block; its length prefix alone decides where the next record
                    // begins.
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigVIPUserVO vo = new ConfigVIPUserVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        // Keyed by ID, so two records with the same ID make Add throw and abort
                        // the load.
                        dictemp.Add(vo.ID, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigVIPUserVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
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
