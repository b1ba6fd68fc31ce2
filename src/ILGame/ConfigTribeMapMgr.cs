/*
 * Loads the table in data/ConfigTribeMap.bin into a dictionary keyed by each record's id and
 * answers lookups through getVO. getVO needs load to have run, since dic is null before that;
 * after Destroy the dictionary is empty, and every lookup returns null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 部落地图
    /// </summary>
    public class ConfigTribeMapMgr : HotSingleton<ConfigTribeMapMgr>
    {
        private Dictionary<int, ConfigTribeMapVO> dic;
    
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
            Dictionary<int, ConfigTribeMapVO> dictemp = new Dictionary<int, ConfigTribeMapVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTribeMap.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                // An Int32 record count heads the file, and each record is then framed by its own
                // Int32 byte length.
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         // Each record gets a fresh VO, filled by readFromBytes and then parse,
                         // before it is stored.
                         ConfigTribeMapVO vo = new ConfigTribeMapVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTribeMapVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
    
        /// <summary>
        /// Nothing is derived for this table, so this last step of load does no work.
        /// </summary>
        private void analyse()
        {
        }
    
        public void complete()
        {
        }
            
    }
}
