/*
 * Loads the ConfigNationalDayTask table keyed by id and answers lookups. It also reads a count out
 * of a record's assignment list. load has to run first, because every method here reads dic.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNationalDayTaskMgr : HotSingleton<ConfigNationalDayTaskMgr>
    {
        private Dictionary<int, ConfigNationalDayTaskVO> dic;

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
            // Built locally and assigned at the end, so a failed load leaves the old table in
            // place.
            Dictionary<int, ConfigNationalDayTaskVO> _dic = new Dictionary<int, ConfigNationalDayTaskVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalDayTask.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Reading each record through its own length-prefixed slice keeps the outer
                    // reader on record boundaries.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalDayTaskVO vo = new ConfigNationalDayTaskVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        _dic.Add(vo.id, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalDayTaskVO getVO(int key)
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
        /// Returns the second element of the record's assignment list; for example, an assignment
        /// of [2, 5] gives 5. An unknown id, or a list with fewer than two entries, gives 0.
        /// </summary>
        public int getMaxCount(int id)
        {
            if (dic.ContainsKey(id) && dic[id].assignment.Count > 1)
            {
                return dic[id].assignment[1];
            }

            return 0;
        }
    }
}
