/*
 * Reads the touch-exchange table from data/ConfigTouchGift.bin into a dictionary keyed by ID and
 * answers single-record lookups. load must run before getVO, because dic is null until then.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /// <summary>
    /// 点击兑换
    /// </summary>
    public class ConfigTouchGiftMgr : HotSingleton<ConfigTouchGiftMgr>
    {
        private Dictionary<int, ConfigTouchGiftVO> dic;
    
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
            Dictionary<int, ConfigTouchGiftVO> dictemp = new Dictionary<int, ConfigTouchGiftVO>();
            byte[] cfgBytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigTouchGift.bin",true);
            var memoryStream = new MemoryStream(cfgBytes);
            using (BinaryReader read = new BinaryReader(memoryStream))
            {
                // Layout: an Int32 record count, then for each record an Int32 byte length
                // followed by that many bytes.
                int num = read.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    var objLength = read.ReadInt32();
                    byte[] bytes = read.ReadBytes(objLength);
                    // A separate reader per record stops a record that parses fewer bytes than its
                    // length from shifting the next one.
                    using (MemoryStream ObjMemoryStream = new MemoryStream(bytes))
                    using(BinaryReader objRead = new BinaryReader(ObjMemoryStream))
                    {
                         ConfigTouchGiftVO vo = new ConfigTouchGiftVO();
                        vo.readFromBytes(objRead);
                        vo.parse();
                        dictemp.Add(vo.ID, vo);
                    }
                }
            }
            // Records go into a temporary dictionary first, so a duplicate ID (Add throws) or a
            // read error leaves the previous table untouched.
            dic = dictemp;
            analyse();
        }
        public ConfigTouchGiftVO getVO(int key)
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
