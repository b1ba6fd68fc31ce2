/*
 * Reads the ConfigNationalDayItemList binary table into a dictionary keyed by each record's id and
 * serves lookups by key. The file starts with an Int32 record count, and each record is an Int32
 * byte length followed by that many bytes. A VO parses those bytes and then calls parse before it
 * is stored.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNationalDayItemListMgr : HotSingleton<ConfigNationalDayItemListMgr>
    {
        private Dictionary<int, ConfigNationalDayItemListVO> dic;

        public override void Destroy()
        {
            if(dic!=null)
            {
                dic.Clear();
            }
        }


        protected override void Init()
        {
        }

        public void load()
        {
            // Filled locally and assigned only after every record has parsed, so a failure keeps
            // the old table.
            Dictionary<int, ConfigNationalDayItemListVO> _dic = new Dictionary<int, ConfigNationalDayItemListVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalDayItemList.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // The length prefix limits each record to its own byte slice, so the outer
                    // reader always lands on the next prefix.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalDayItemListVO vo = new ConfigNationalDayItemListVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // A repeated id makes Add throw and stops the load.
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalDayItemListVO getVO(int key)
        {
            // An unknown key gives null. Calling this before load throws, because dic is still
            // null.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }
    }
}
