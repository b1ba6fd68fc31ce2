/*
 * Loads login reward rows by id, then groups them by type into lists sorted by ascending day. load
 * fills dic and analyse rebuilds the grouping straight away, so getConfigLoginRewardVoList
 * reflects the latest load. Before any load it returns null for every type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
	public class ConfigLoginRewardMgr : HotSingleton<ConfigLoginRewardMgr>{
		Dictionary<int, ConfigLoginRewardVO> dic;
		Dictionary<int, List<ConfigLoginRewardVO>> configLoginReward = new Dictionary<int, List<ConfigLoginRewardVO>> ();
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
		    var _dic = new Dictionary<int, ConfigLoginRewardVO> ();
			byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLoginReward.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLoginRewardVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
			dic = _dic;
			analyse ();
		}
		public ConfigLoginRewardVO getVO(int key)
		{
			if (dic.ContainsKey(key) == true)
				return dic[key];
			return null;
		}
		private void analyse() {
			setConfigSignVoList ();
		}

		public void complete()
		{
		}

		void setConfigSignVoList()
		{
			// Clearing first keeps a second load from appending rows to the lists left by the
			// first.
			configLoginReward.Clear ();
			foreach (KeyValuePair<int,ConfigLoginRewardVO> pair in dic) {

				if (configLoginReward.ContainsKey (pair.Value.type)) {
					configLoginReward [pair.Value.type].Add (pair.Value);
				} else {
					configLoginReward[pair.Value.type] = new List<ConfigLoginRewardVO> ();
					configLoginReward [pair.Value.type].Add (pair.Value);
				}

			}
			foreach (KeyValuePair<int,List<ConfigLoginRewardVO>> pair in configLoginReward) {
				// The comparison is the day difference: days 3 and 1 give 2, so the day-1 row goes
				// first. Rows with equal day have no guaranteed order, because List.Sort is not
				// stable.
				pair.Value.Sort((a,b) => a.day - b.day);
			}
		}

		public List<ConfigLoginRewardVO> getConfigLoginRewardVoList(int type)
		{
			if (configLoginReward.ContainsKey (type)) {
				// The stored list itself is returned, so a caller that edits it alters the cached
				// grouping.
				return configLoginReward [type];
			}
			return null;
		}
	}
}
