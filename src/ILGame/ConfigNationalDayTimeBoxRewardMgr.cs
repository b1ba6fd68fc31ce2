/*
 * Loads the ConfigNationalDayTimeBoxReward table keyed by the upper-case ID field. It serves
 * lookups by key and a list of every record. load has to come before any call, because dic starts
 * as null.
 */
namespace ILGame
{
    using System.IO;
    using System.Collections.Generic;
    using BrinoVex;

    public class ConfigNationalDayTimeBoxRewardMgr : HotSingleton<ConfigNationalDayTimeBoxRewardMgr>
    {
        private Dictionary<int, ConfigNationalDayTimeBoxRewardVO> dic;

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
            // Kept local until every record has parsed, so an exception leaves dic unchanged.
            Dictionary<int, ConfigNationalDayTimeBoxRewardVO> _dic = new Dictionary<int, ConfigNationalDayTimeBoxRewardVO>();
            byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNationalDayTimeBoxReward.bin", true);
            
            using (BinaryReader br = new BinaryReader(new MemoryStream(_bytes)))
            {
                int len = br.ReadInt32();
                for(int i=0;i<len;i++)
                {
                    // Each record is read from its own slice of the given length, so the next
                    // length prefix is always read from the right offset.
                    int length = br.ReadInt32();
                    var buffer = br.ReadBytes(length);
                    using (BinaryReader descbr = new BinaryReader(new MemoryStream(buffer)))
                    {
                        ConfigNationalDayTimeBoxRewardVO vo = new ConfigNationalDayTimeBoxRewardVO();
                        vo.readFromBytes(descbr);
                        vo.parse();
                        // A repeated ID makes Add throw and ends the load.
                        _dic.Add(vo.ID, vo);
                    }
                }

            }
             
            dic = _dic;
            analyse();
        }

	    public ConfigNationalDayTimeBoxRewardVO getVO(int key)
        {
            // Gives null when the key is absent.
            return dic.ContainsKey(key)? dic[key]: null;
        }

        private void analyse()
        {
        
        }

        public void complete()
        {
        }

        /// <summary>
        /// Builds a new list on every call, in dictionary enumeration order. A caller can reorder
        /// or change it without touching dic, but every call pays for the copy.
        /// </summary>
        public List<ConfigNationalDayTimeBoxRewardVO> getList()
        {
            return new List<ConfigNationalDayTimeBoxRewardVO>(dic.Values);
        }
    }
}
