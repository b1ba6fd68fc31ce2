/*
 * Reads fort reward rows from their binary file into a dictionary keyed by ID. It offers lookup by
 * ID and a RankAwards list of every row.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFortRewardMgr : HotSingleton<ConfigFortRewardMgr>
    {
        Dictionary<int, ConfigFortRewardVO> dic;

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
            var newLoadDic = new Dictionary<int, ConfigFortRewardVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFortReward.bin", true))))
            {
            // The leading count sets how many size-prefixed records follow.
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFortRewardVO vo = new ConfigFortRewardVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            // Swapped in only after a full read, so a failed reload keeps the old rows.
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null for unknown keys. dic is null until load runs.
        /// </summary>
        public ConfigFortRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        /// <summary>
        /// Builds a fresh copy of all rows on every get, in dictionary enumeration order. No
        /// sorting is applied, and editing the copy leaves the table unchanged.
        /// </summary>
        public List<ConfigFortRewardVO> RankAwards
        {
            get
            {
                return new List<ConfigFortRewardVO>(dic.Values);
            }
        }

        void analyse()
        {
        }

        public void complete()
        {
        }

    }
}
