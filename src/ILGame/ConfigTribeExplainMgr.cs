/*
 * Loads the table in data/ConfigTribeExplain.bin into a dictionary keyed by id, serving single
 * lookups through getVO and the full table through GetAllTab.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 部落玩法说明
    /// </summary>
    public class ConfigTribeExplainMgr : HotSingleton<ConfigTribeExplainMgr>
    {
        private Dictionary<int, ConfigTribeExplainVO> dic;
    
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
            Dictionary<int, ConfigTribeExplainVO> dictemp = new Dictionary<int, ConfigTribeExplainVO>();
            // The whole file is held in memory as one byte array before parsing starts.
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTribeExplain.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    // Reading exactly objLength bytes here fixes where the next record starts,
                    // whatever readFromBytes consumes.
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigTribeExplainVO vo = new ConfigTribeExplainVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            // Assigned only after every record has parsed, so a failure partway through the file
            // leaves any previous table in place.
            dic = dictemp;
            analyse();
        }
        public ConfigTribeExplainVO getVO(int key)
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

        public Dictionary<int, ConfigTribeExplainVO> GetAllTab()
        {
            // A caller holding this reference after a reload still sees the old dictionary, since
            // load assigns a new one instead of refilling it.
            return dic;
        }
    }
}
