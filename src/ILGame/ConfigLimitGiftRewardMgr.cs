/*
 * Loads limited gift reward rows by id and, on request, groups them by their gitfId. The grouping
 * lives in the shared data field. It is rebuilt from dic on each GetDataByGitfId call rather than
 * in analyse, which does nothing. getVO and GetDataByGitfId both read dic, so load has to come
 * first.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class ConfigLimitGiftRewardMgr : HotSingleton<ConfigLimitGiftRewardMgr>
    {
        Dictionary<int, ConfigLimitGiftRewardVO> dic;
        /// <summary>
        /// Holds only the grouping from the most recent GetDataByGitfId call, and is empty until
        /// the first call.
        /// </summary>
        Dictionary<int, List<ConfigLimitGiftRewardVO>> data = new Dictionary<int, List<ConfigLimitGiftRewardVO>>();
        public override void Destroy()
        {
            if (dic != null)
                dic.Clear();
        }

        protected override void Init()
        {

        }

        public void load()
        {
            var _dic = new Dictionary<int, ConfigLimitGiftRewardVO> ();
		byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLimitGiftReward.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLimitGiftRewardVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
            dic = _dic;
            analyse();
        }

        public ConfigLimitGiftRewardVO getVO(int key)
        {
            if (dic.ContainsKey(key) == true)
                return dic[key];
			return null;
        }

        private void analyse()
        {
        }

        public void complete()
        {
        }
        /// <summary>
        /// Rebuilds the grouping on every call. It walks every key in the table, so ids need not
        /// be contiguous. An unknown gitfId throws, because the final indexer never returns null.
        /// </summary>
        public List<ConfigLimitGiftRewardVO> GetDataByGitfId(int gitfId)
        {
            // Clearing the dictionary drops its references but not the lists themselves, so a list
            // returned by an earlier call keeps its contents.
            data.Clear();
            foreach (int i in dic.Keys)
            {
                if (data.ContainsKey(dic[i].gitfId))
                {
                    data[dic[i].gitfId].Add(dic[i]);
                }
                else
                {
                    // The first row seen for a gitfId starts its list. Order inside a list follows
                    // dic's enumeration order.
                    List<ConfigLimitGiftRewardVO> rewards = new List<ConfigLimitGiftRewardVO>();
                    rewards.Add(dic[i]);
                    data.Add(dic[i].gitfId, rewards);
                }
            }
            return data[gitfId];
        }
    }
}
