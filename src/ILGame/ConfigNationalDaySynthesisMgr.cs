/*
 * Loads the ConfigNationalDaySynthesis table keyed by id and adds two lazy views keyed on each
 * record's picture value. There is a lookup from picture to record and a list of all picture
 * values. Each view is built from dic on its first call and then reused, so load has to come
 * before either getter is first used.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;
    
    public class ConfigNationalDaySynthesisMgr : HotSingleton<ConfigNationalDaySynthesisMgr>
    {
        private Dictionary<int, ConfigNationalDaySynthesisVO> dic;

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
            // Filled locally so that dic changes only after the whole file has parsed.
            Dictionary<int, ConfigNationalDaySynthesisVO> _dic = new Dictionary<int, ConfigNationalDaySynthesisVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalDaySynthesis.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalDaySynthesisVO vo = new ConfigNationalDaySynthesisVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // A repeated id makes Add throw and leaves the previous table in dic.
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalDaySynthesisVO getVO(int key)
        {
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }

        /// <summary>
        /// Maps a picture value to a record; it is created on the first getDaySynthesisVO call and
        /// not rebuilt afterwards.
        /// </summary>
        private Dictionary<int, ConfigNationalDaySynthesisVO> daySynthesisDic;

        public ConfigNationalDaySynthesisVO getDaySynthesisVO(int pictureId)
        {
            if (daySynthesisDic == null)
            {
                daySynthesisDic = new Dictionary<int, ConfigNationalDaySynthesisVO>();
                foreach (var item in dic)
                {
                    // The indexer overwrites earlier entries. For example, if records 1 and 2 both
                    // have picture 7, getDaySynthesisVO(7) returns whichever record the
                    // enumeration reaches last.
                    daySynthesisDic[item.Value.picture] = item.Value;
                }
            }

            // Gives null for a picture value that no record carries.
            return daySynthesisDic.ContainsKey(pictureId) ? daySynthesisDic[pictureId] : null;
        }

        /// <summary>
        /// One picture value per record, built on the first getAllDrawing call and reused after
        /// that.
        /// </summary>
        private List<int> allDrawing;

        public List<int> getAllDrawing()
        {
            if (allDrawing == null)
            {
                allDrawing = new List<int>();
                foreach (var item in dic)
                {
                    // Duplicates are kept, so two records with picture 7 put 7 in the list twice,
                    // in dictionary enumeration order.
                    allDrawing.Add(item.Value.picture);
                }
            }

            return allDrawing;
        }
    }
}
