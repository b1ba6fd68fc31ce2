/*
 * Loads the ConfigNewPreferential binary table keyed by id and offers single lookups or the whole
 * dictionary. The table is null until load runs, and Destroy empties it in place.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNewPreferentialMgr : HotSingleton<ConfigNewPreferentialMgr>
    {
        private Dictionary<int, ConfigNewPreferentialVO> dic;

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
            // Filled locally and assigned after the whole file parses, so an exception leaves dic
            // unchanged.
            Dictionary<int, ConfigNewPreferentialVO> _dic = new Dictionary<int, ConfigNewPreferentialVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewPreferential.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Reading each record from its own length-prefixed slice keeps the outer
                    // reader aligned even if a VO reads fewer bytes.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNewPreferentialVO vo = new ConfigNewPreferentialVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // Add throws on a repeated id, ending the load.
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNewPreferentialVO getVO(int key)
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
        /// Returns the live dictionary rather than a copy, so a change made by a caller shows up in
        /// getVO. It is null before the first load.
        /// </summary>
        public Dictionary<int, ConfigNewPreferentialVO> GetAllTabel()
        {
            return dic;
        }
    }

}
