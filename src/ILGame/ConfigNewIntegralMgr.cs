/*
 * Loads the ConfigNewIntegral binary table keyed by id and offers a lookup by key or the whole
 * dictionary. load has to come first, because dic is null until then.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNewIntegralMgr : HotSingleton<ConfigNewIntegralMgr>
    {
        private Dictionary<int, ConfigNewIntegralVO> dic;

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
            // Filled locally and assigned only after every record parses, so an exception keeps
            // the old table.
            Dictionary<int, ConfigNewIntegralVO> _dic = new Dictionary<int, ConfigNewIntegralVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewIntegral.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is read through its own length-prefixed slice, so the outer
                    // reader stays on record boundaries.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNewIntegralVO vo = new ConfigNewIntegralVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // A repeated id makes Add throw and ends the load.
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNewIntegralVO getVO(int key)
        {
            // Gives null for a missing key.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }
        
        /// <summary>
        /// Returns the live dictionary, not a copy, so any change a caller makes also changes what
        /// getVO returns. Before load it gives null.
        /// </summary>
        public Dictionary<int,ConfigNewIntegralVO> GetAllTabel()
        {
            return dic;
        }
    }

}
