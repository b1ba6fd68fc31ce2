/*
 * Loads the ConfigNewNovice binary table into a dictionary keyed by id and serves lookups by key
 * or the whole dictionary. load must run before anything reads dic.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNewNoviceMgr : HotSingleton<ConfigNewNoviceMgr>
    {
        private Dictionary<int, ConfigNewNoviceVO> dic;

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
            // Built locally and stored at the end, so a parse failure or a repeated id leaves the
            // previous table.
            Dictionary<int, ConfigNewNoviceVO> _dic = new Dictionary<int, ConfigNewNoviceVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewNovice.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // The per-record Int32 length limits each VO to its own bytes, keeping the
                    // next record's prefix in place.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNewNoviceVO vo = new ConfigNewNoviceVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNewNoviceVO getVO(int key)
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
        /// Returns the same dictionary object that getVO uses, so callers must not change it unless
        /// they mean to change every lookup. It is null before load.
        /// </summary>
        public Dictionary<int,ConfigNewNoviceVO> GetAllTabel()
        {
            return dic;
        }
    }

}
