/*
 * Loads the gold reward table from a binary config into rows keyed by id. It then groups the same
 * row objects by their session value, so callers can fetch a session's rewards in one call. load
 * fills dic and then calls analyse, which rebuilds the session index from it. Both lookups need
 * load to have run first. Destroy empties only dic, so the session index keeps its lists until the
 * next load rebuilds it.
 */
using System.Collections.Generic;
using BrinoVex;
namespace ILGame
{
    public class ConfigGoldRewardMgr : HotSingleton<ConfigGoldRewardMgr>
    {
        private Dictionary<int, ConfigGoldRewardVO> dic;
        public override void Destroy()
        {
            if (dic!=null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigGoldRewardVO> dictionary=new Dictionary<int, ConfigGoldRewardVO>();
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(new System.IO.MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigGoldReward.bin",isBin: true))))
            {
                // The stream holds an int32 row count, then an int32 length and that many bytes
                // for each row. Each row is read through a separate reader, so the outer position
                // always advances by exactly the prefix.
                int num = binaryReader.ReadInt32();
                for (int i = 0; i < num; i++)
                {
                    int count = binaryReader.ReadInt32();
                    using (System.IO.BinaryReader binaryReader2 = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryReader.ReadBytes(count))))
                    {
                        ConfigGoldRewardVO cvo = new ConfigGoldRewardVO();
                        cvo.readFromBytes(binaryReader2);
                        cvo.parse();
                        // A duplicate id throws here, before dic is replaced, so the old table
                        // stays in use.
                        dictionary.Add(cvo.id, cvo);
                    }
                }
            }
            dic=dictionary;
            analyse();
        }

        public ConfigGoldRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        /// <summary>
        /// Maps a session value to the rows that carry it, in dic's enumeration order. analyse
        /// rebuilds it on each load.
        /// </summary>
        private Dictionary<int, List<ConfigGoldRewardVO>> goldRewardVoList = new Dictionary<int, List<ConfigGoldRewardVO>>();
        private void analyse()
        {
            // Cleared first so that a reload does not append rows onto the previous load's lists.
            goldRewardVoList.Clear();
            foreach (var item in dic)
            {
                if (!goldRewardVoList.ContainsKey(item.Value.session))
                {
                    goldRewardVoList[item.Value.session] = new List<ConfigGoldRewardVO>();
                }
                goldRewardVoList[item.Value.session].Add(item.Value);
            }
        }

        public void complete()
        {
        }

        /// <summary>
        /// Returns the stored list itself, or null when no row has that session. Changes a caller
        /// makes to the list alter the index for every later caller.
        /// </summary>
        public List<ConfigGoldRewardVO> getaAwardList(int session)
        {
            if (goldRewardVoList.ContainsKey(session))
            {
                return goldRewardVoList[session];
            }
            return null;
        }
        #region 用户自定义方法
        #endregion
    }
}
