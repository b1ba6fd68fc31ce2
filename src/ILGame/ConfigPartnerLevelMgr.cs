/*
 * Loads the partner level table and indexes it by reincarnation and level to answer level-cap
 * questions. analyse runs at the end of load and builds three things: a
 * reincarnation-to-level-to-id map, the highest level for each reincarnation, and the id of the
 * overall top row. The check methods compare against that top row or against the per-reincarnation
 * highest level, so they need load to have run.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPartnerLevelMgr : HotSingleton<ConfigPartnerLevelMgr>
	{
		private Dictionary<int, ConfigPartnerLevelVO> dic;
		/// <summary>
		/// Maps reincarnation to a map from level to row id.
		/// </summary>
		private Dictionary<int, Dictionary<int, int>> levelDic;
		/// <summary>
		/// Highest level seen for each reincarnation.
		/// </summary>
		private Dictionary<int, int> reincarnationDic;
		/// <summary>
		/// Id of the row at the highest level of the highest reincarnation.
		/// </summary>
		private int maxLevelId;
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
			Dictionary<int, ConfigPartnerLevelVO> dictionary = new Dictionary<int, ConfigPartnerLevelVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPartnerLevel.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPartnerLevelVO configPartnerLevelVO = new ConfigPartnerLevelVO();
						configPartnerLevelVO.readFromBytes(binaryReader2);
						configPartnerLevelVO.parse();
						dictionary.Add(configPartnerLevelVO.id, configPartnerLevelVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPartnerLevelVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
			levelDic = ((levelDic == null) ? new Dictionary<int, Dictionary<int, int>>() : levelDic);
			reincarnationDic = ((reincarnationDic == null) ? new Dictionary<int, int>() : reincarnationDic);
			// Tracks the highest reincarnation seen. It starts at -1 so any real value replaces
			// it.
			int num = -1;
			foreach (ConfigPartnerLevelVO value in dic.Values)
			{
				if (!levelDic.ContainsKey(value.reincarnation))
				{
					levelDic[value.reincarnation] = new Dictionary<int, int>();
				}
				if (!reincarnationDic.ContainsKey(value.reincarnation))
				{
					reincarnationDic[value.reincarnation] = value.level;
				}
				// If two rows share a (reincarnation, level) pair, the id of the later row in
				// enumeration is kept.
				levelDic[value.reincarnation][value.level] = value.id;
				reincarnationDic[value.reincarnation] = ((reincarnationDic[value.reincarnation] < value.level) ? value.level : reincarnationDic[value.reincarnation]);
				num = ((num < value.reincarnation) ? value.reincarnation : num);
			}
			// Example: rows (0,1,id 101), (0,2,102) and (1,1,201) give levelDic {0:{1:101,2:102},
			// 1:{1:201}}, reincarnationDic {0:2, 1:1}, num 1 and maxLevelId 201. With no rows, num
			// stays -1 and this lookup throws KeyNotFoundException.
			maxLevelId = levelDic[num][reincarnationDic[num]];
		}
		public void complete()
		{
		}
		public bool CheckMaxLevel(int reincarnation, int level)
		{
			ConfigPartnerLevelVO vO = getVO(maxLevelId);
			// Both values must reach those of the top row. With a top row of (1,1), the input
			// (1,5) gives true but (2,0) gives false.
			return reincarnation >= vO.reincarnation && level >= vO.level;
		}
		public ConfigPartnerLevelVO GetCfgByLevel(int reincarnation, int level)
		{
			// Returns null when either the reincarnation or the level is missing from the index.
			if (levelDic.TryGetValue(reincarnation, out Dictionary<int, int> value) && value.TryGetValue(level, out int value2))
			{
				return getVO(value2);
			}
			return null;
		}
		public bool CheckThisReincarnationMaxLv(int reincarnation, int level)
		{
			// Returns true at the overall top. Otherwise it returns true once level reaches the
			// highest level of that reincarnation, e.g. (0,2) with reincarnationDic[0] = 2. An
			// unknown reincarnation gives false.
			if (CheckMaxLevel(reincarnation, level))
			{
				return true;
			}
			if (reincarnationDic.TryGetValue(reincarnation, out int value))
			{
				return level >= value;
			}
			return false;
		}
		public bool CouldReincarnation(int reincarnation, int level)
		{
			// Runs the same test as CheckThisReincarnationMaxLv, except that the overall top
			// returns false. With the rows above, (1,1) gives false while (0,2) gives true.
			if (CheckMaxLevel(reincarnation, level))
			{
				return false;
			}
			if (reincarnationDic.TryGetValue(reincarnation, out int value))
			{
				return level >= value;
			}
			return false;
		}
	}
}
