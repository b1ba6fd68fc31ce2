/*
 * Holds the pray daily table, loaded from binary config into a dictionary keyed by ID, and can
 * filter its entries by type. Records arrive as a 32-bit count followed by length-prefixed blocks,
 * each read and parsed by its own ConfigPrayDailyVO. Both getVO and getListByType read dic, so
 * load must come first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
    public class ConfigPrayDailyMgr : HotSingleton<ConfigPrayDailyMgr>
    {
        private Dictionary<int, ConfigPrayDailyVO> dic;

        /// <summary>
        /// Clears in place, so dic stays non-null. Until the next load, lookups return null and
        /// filters return empty lists.
        /// </summary>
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
            Dictionary<int, ConfigPrayDailyVO> dic = new Dictionary<int, ConfigPrayDailyVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigPrayDaily.bin", true);
            MemoryStream stream = new MemoryStream(bytes);
            using (BinaryReader binReader = new BinaryReader(stream))
            {
                int keyCount = binReader.ReadInt32();
                for (int i = 0; i < keyCount; i++)
                {
                    int arrayLength = binReader.ReadInt32();
                    byte[] keyBytes = binReader.ReadBytes(arrayLength);
                    using (BinaryReader tableBinReader = new BinaryReader(new MemoryStream(keyBytes)))
                    {
                        ConfigPrayDailyVO vo = new ConfigPrayDailyVO();
                        vo.readFromBytes(tableBinReader);
                        vo.parse();
                        // Add throws on a repeated ID. The previous table stays installed because
                        // the field is set only after the loop.
                        dic.Add(vo.ID, vo);
                    }
                }
            }
            this.dic = dic;
            analyse();
        }

        public ConfigPrayDailyVO getVO(int key)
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
        /// <summary>
        /// 根据类型（1限时，2永久）获取每日必做集合
        /// </summary>
        public List<ConfigPrayDailyVO> getListByType(int type)
        {
            // Builds a new list on each call. With entries of types 1, 2 and 1, asking for type 1
            // gives the two type-1 entries; an unmatched type gives an empty list.
            var list = new List<ConfigPrayDailyVO>();

            foreach (var vo in this.dic.Values)
            {
                if (vo.type == type)
                {
                    list.Add(vo);
                }
                   
            } 
            return list;
        }
    }

}
