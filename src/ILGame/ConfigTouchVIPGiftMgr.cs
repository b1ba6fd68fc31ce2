/*
 * Loads the VIP touch-exchange table from data/ConfigTouchVIPGift.bin the same way, keyed by each
 * record's ID. Destroy clears the dictionary rather than dropping it, so after Destroy getVO
 * returns null for every key until load runs again.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// VIP点击兑换
    /// </summary>
    public class ConfigTouchVIPGiftMgr : HotSingleton<ConfigTouchVIPGiftMgr>
    {
        private Dictionary<int, ConfigTouchVIPGiftVO> dic;
    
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
            Dictionary<int, ConfigTouchVIPGiftVO> dictemp = new Dictionary<int, ConfigTouchVIPGiftVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTouchVIPGift.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                // The first Int32 is the record count; zero leaves an empty table, and getVO then
                // returns null for every key.
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    // The outer reader consumes exactly objLength bytes here, so each record's
                    // boundary is fixed by this prefix, not by how much readFromBytes reads.
                    byte[] bytes = read.ReadBytes(objLength);
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigTouchVIPGiftVO vo = new ConfigTouchVIPGiftVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        // parse runs before insertion, so stored records are already parsed; a
                        // repeated ID throws and aborts the whole load.
                        dictemp.Add(vo.ID, vo);
                    }
                }
            }
            dic = dictemp;
            analyse();
        }
        public ConfigTouchVIPGiftVO getVO(int key)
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
