/*
 * Loads the table in data/ConfigTribeBuff.bin into an id-keyed dictionary, answering lookups by id
 * and handing out the whole table through GetAllTab. Before any load, getVO throws because dic is
 * null, while GetAllTab returns null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 部落buff
    /// </summary>
    public class ConfigTribeBuffMgr : HotSingleton<ConfigTribeBuffMgr>
    {
        private Dictionary<int, ConfigTribeBuffVO> dic;
    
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
            Dictionary<int, ConfigTribeBuffVO> dictemp = new Dictionary<int, ConfigTribeBuffVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTribeBuff.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                // Record count prefix; each of the num records that follow carries its own Int32
                // length.
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigTribeBuffVO vo = new ConfigTribeBuffVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        // Keyed by id; a duplicate id throws here, and the load stops before dic
                        // is replaced.
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTribeBuffVO getVO(int key)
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

        public Dictionary<int, ConfigTribeBuffVO> GetAllTab()
        {
            // Returns the live dictionary, so Destroy's Clear empties it, while a later load swaps
            // in a new one instead of updating it.
            return dic;
        }
    }
}
