/*
 * Loads a binary table of ConfigNationalBalloonItemListVO records into a dictionary keyed by each
 * record's id and answers lookups by key. load has to run before getVO, because the dictionary
 * stays null until then; Destroy empties it but keeps the object.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNationalBalloonItemListMgr : HotSingleton<ConfigNationalBalloonItemListMgr>
    {
        /// <summary>
        /// Null until the first load and replaced as a whole by each later load.
        /// </summary>
        private Dictionary<int, ConfigNationalBalloonItemListVO> dic;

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
            // The table is built in a local dictionary and stored only at the end, so an exception
            // partway through leaves the previous table in place.
            Dictionary<int, ConfigNationalBalloonItemListVO> _dic = new Dictionary<int, ConfigNationalBalloonItemListVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalBalloonItemList.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record has its own Int32 length prefix and is parsed by its own reader,
                    // so a VO that reads fewer bytes than its slice cannot shift where the next
                    // record starts.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalBalloonItemListVO vo = new ConfigNationalBalloonItemListVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // Dictionary.Add throws on a repeated id, which ends load before dic is
                        // assigned.
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalBalloonItemListVO getVO(int key)
        {
            // Gives null for a key that is not in the table, and also after Destroy has emptied
            // it.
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
