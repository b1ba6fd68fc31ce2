/*
 * Loads first-reward rows from a binary config into an ID-keyed dictionary. It exposes them singly
 * through getVO or all at once through GetRewards.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigFirstRewardMgr : HotSingleton<ConfigFirstRewardMgr>
    {
        Dictionary<int, ConfigFirstRewardVO> dic;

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
            // Filled completely before being assigned to dic, so an exception partway through the
            // file keeps the earlier table.
            var newLoadDic = new Dictionary<int, ConfigFirstRewardVO>();
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigFirstReward.bin", true))))
            {
            var num = reader.ReadInt32();
            for (var c = 0; c < num; c++)
            {
            var size = reader.ReadInt32();
            using (var reader1 = new System.IO.BinaryReader(new System.IO.MemoryStream(reader.ReadBytes(size))))
            {
            ConfigFirstRewardVO vo = new ConfigFirstRewardVO();
            vo.readFromBytes(reader1);
            vo.parse();
            newLoadDic.Add(vo.ID, vo);
            }
            }
            }
            dic = newLoadDic;
            analyse();
        }


        /// <summary>
        /// Returns null when the key is not in the table.
        /// </summary>
        public ConfigFirstRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];
            
            return null;
        }

        /// <summary>
        /// Each access copies the values into a new list in dictionary enumeration order. Changing
        /// the list does not change the table, and every call allocates a new list.
        /// </summary>
        public List<ConfigFirstRewardVO> GetRewards
        {
            get
            {
                return new List<ConfigFirstRewardVO>(dic.Values);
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
