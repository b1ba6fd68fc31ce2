/*
 * Loads the table in data/ConfigVideo.bin into a dictionary keyed by id for lookups through getVO.
 * The expected order is load first, then any number of getVO calls; Destroy empties the table
 * until the next load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 视频开关
    /// </summary>
    public class ConfigVideoMgr : HotSingleton<ConfigVideoMgr>
    {
        private Dictionary<int, ConfigVideoVO> dic;
    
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
            Dictionary<int, ConfigVideoVO> dictemp = new Dictionary<int, ConfigVideoVO>();
            // The loader returns the whole file as one byte array, which the readers below walk in
            // order.
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigVideo.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    // Length prefix for one record; the outer reader skips exactly this many
                    // bytes, however the record parses.
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigVideoVO vo = new ConfigVideoVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.id, vo);
                    }
                }
            }
            // Swapping in the finished dictionary means getVO never sees a half-filled table.
            dic = dictemp;
            analyse();
        }
        public ConfigVideoVO getVO(int key)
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
