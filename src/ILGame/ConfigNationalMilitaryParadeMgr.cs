/*
 * Loads the ConfigNationalMilitaryParade table keyed by id and keeps a list of all its records for
 * callers that need every entry. analyse fills that list from dic right after each load, and the
 * property returns it as it is.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using BrinoVex;
    public class ConfigNationalMilitaryParadeMgr : HotSingleton<ConfigNationalMilitaryParadeMgr>
    {
        private Dictionary<int, ConfigNationalMilitaryParadeVO> dic;
        /// <summary>
        /// A copy of dic's values taken by analyse; it is null until load has run.
        /// </summary>
        private List<ConfigNationalMilitaryParadeVO> list;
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
            // Built locally and assigned at the end, so a failed load keeps both dic and list as
            // they were.
            Dictionary<int, ConfigNationalMilitaryParadeVO> _dic = new Dictionary<int, ConfigNationalMilitaryParadeVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalMilitaryParade.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is read through its own length-prefixed reader, so a short read
                    // inside a VO cannot misalign the next record.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalMilitaryParadeVO vo = new ConfigNationalMilitaryParadeVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalMilitaryParadeVO getVO(int key)
        {
            // Gives null for a missing key.
            return dic.ContainsKey(key)? dic[key]: null;
        }






        public List<ConfigNationalMilitaryParadeVO> MilitaryParadeList
        {
            // Returns the same list object until the next load replaces it, so callers share it.
            get { return list; }
        }

        private void analyse()
        {
            // ToList copies the values, so Destroy clearing dic leaves this list and its entries
            // in place.
            list = dic.Values.ToList();
        }

        public void complete()
        {
        }
    }
}
