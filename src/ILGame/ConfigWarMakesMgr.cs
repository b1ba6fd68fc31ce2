/*
 * Loads the war-makes config table from a binary file and builds a lookup grouped by type and then
 * stage, where each stage holds pairs of rows with award type 1 and award type 2. load() reads the
 * records and then analyse() rebuilds warMakesDic. Every query method reads warMakesDic, so load
 * must run before any of them. judgeUnLock compares a progress value against the condition of the
 * last pair in the previous stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWarMakesMgr : HotSingleton<ConfigWarMakesMgr>
	{
		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		public void load()
		{
			Dictionary<int, ConfigWarMakesVO> dictionary = new Dictionary<int, ConfigWarMakesVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWarMakes.bin", true))))
			{
				// The file starts with a record count. Each record is a 32-bit byte length plus
				// that many bytes, read through its own sub-reader so a record that consumes fewer
				// bytes cannot shift the next one.
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWarMakesVO configWarMakesVO = new ConfigWarMakesVO();
						configWarMakesVO.readFromBytes(binaryReader2);
						configWarMakesVO.parse();
						// Dictionary.Add throws on a duplicate ID, which aborts the load before
						// dic is replaced.
						dictionary.Add(configWarMakesVO.ID, configWarMakesVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		public ConfigWarMakesVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		private void analyse()
		{
			this.setWarMakesVOList();
		}

		public void complete()
		{
		}

		/// <summary>
		/// Rebuilds warMakesDic in two passes: first it buckets rows by type and then by AwardType,
		/// then it zips the AwardType 1 and AwardType 2 buckets index by index into pairs filed
		/// under the stage of the AwardType 1 row.
		/// </summary>
		private void setWarMakesVOList()
		{
			this.warMakesDic.Clear();
			this.temporaryDic.Clear();
			foreach (KeyValuePair<int, ConfigWarMakesVO> keyValuePair in this.dic)
			{
				if (!this.temporaryDic.ContainsKey(keyValuePair.Value.type))
				{
					this.temporaryDic[keyValuePair.Value.type] = new Dictionary<int, List<ConfigWarMakesVO>>();
				}
				if (!this.temporaryDic[keyValuePair.Value.type].ContainsKey(keyValuePair.Value.AwardType))
				{
					this.temporaryDic[keyValuePair.Value.type][keyValuePair.Value.AwardType] = new List<ConfigWarMakesVO>();
				}
				this.temporaryDic[keyValuePair.Value.type][keyValuePair.Value.AwardType].Add(keyValuePair.Value);
			}
			foreach (KeyValuePair<int, Dictionary<int, List<ConfigWarMakesVO>>> keyValuePair2 in this.temporaryDic)
			{
				if (!this.warMakesDic.ContainsKey(keyValuePair2.Key))
				{
					this.warMakesDic[keyValuePair2.Key] = new Dictionary<int, List<List<ConfigWarMakesVO>>>();
				}
				// Every type must have rows for both AwardType 1 and AwardType 2, or the indexer
				// throws KeyNotFoundException.
				List<ConfigWarMakesVO> list = keyValuePair2.Value[1];
				List<ConfigWarMakesVO> list2 = keyValuePair2.Value[2];
				// AwardType 2 rows beyond the count of AwardType 1 rows are dropped; e.g.
				// AwardType 1 rows A and B (stage 0) with AwardType 2 row C give stage 0 the list
				// [[A,C],[B]].
				for (int i = 0; i < list.Count; i++)
				{
					List<ConfigWarMakesVO> list3 = new List<ConfigWarMakesVO>();
					list3.Add(list[i]);
					if (i < list2.Count)
					{
						list3.Add(list2[i]);
					}
					if (!this.warMakesDic[keyValuePair2.Key].ContainsKey(list[i].stage))
					{
						this.warMakesDic[keyValuePair2.Key][list[i].stage] = new List<List<ConfigWarMakesVO>>();
					}
					this.warMakesDic[keyValuePair2.Key][list[i].stage].Add(list3);
				}
			}
		}

		/// <summary>
		/// Returns the shared cached list, or null when the type or stage is unknown.
		/// </summary>
		public List<List<ConfigWarMakesVO>> getWarMakesVoList(int type, int stage = 0)
		{
			if (this.warMakesDic.ContainsKey(type) && this.warMakesDic[type].ContainsKey(stage))
			{
				return this.warMakesDic[type][stage];
			}
			return null;
		}

		/// <summary>
		/// Chooses a text id from the first condition value of the first row in the stage. Codes 1,
		/// 2 and 3 each map to their own id, any other code maps to a fourth id, and a missing
		/// stage or empty condition gives a default id.
		/// </summary>
		public int getCLanguageId(int type, int stage = 0)
		{
			if (this.warMakesDic.ContainsKey(type) && this.warMakesDic[type].ContainsKey(stage))
			{
				List<List<ConfigWarMakesVO>> list = this.warMakesDic[type][stage];
				if (list.Count > 0 && list[0].Count > 0)
				{
					ConfigWarMakesVO configWarMakesVO = list[0][0];
					if (configWarMakesVO.condition.Count > 0 && configWarMakesVO.condition[0].Count > 0)
					{
						int num = configWarMakesVO.condition[0][0];
						if (num == 1)
						{
							return 820195;
						}
						if (num == 2)
						{
							return 820199;
						}
						if (num == 3)
						{
							return 820197;
						}
						return 820201;
					}
				}
			}
			return 750003;
		}

		/// <summary>
		/// Counts the distinct stage keys for the type, which equals the highest stage plus one
		/// only if stages are numbered from 0 without gaps.
		/// </summary>
		public int getStage(int type)
		{
			if (this.warMakesDic.ContainsKey(type))
			{
				return this.warMakesDic[type].Count;
			}
			return 0;
		}

		/// <summary>
		/// Returns true when the type exists but stage - 1 has no entry, so the lowest stage is
		/// open. Otherwise it compares extend4 with a threshold from the condition of the first row
		/// in the last pair of stage - 1; e.g. type 5, stage 2, condition [[3,0,50]] and extend4 60
		/// yields true. An empty condition or an unknown type yields false.
		/// </summary>
		public bool judgeUnLock(int type, int stage, int extend4)
		{
			if (this.warMakesDic.ContainsKey(type))
			{
				if (this.warMakesDic[type].ContainsKey(stage - 1))
				{
					List<List<int>> list = this.warMakesDic[type][stage - 1][this.warMakesDic[type][stage - 1].Count - 1][0].condition;
					if (list.Count > 0 && list[0].Count > 0)
					{
						// The DoingCase types (8, 9, 10) read the threshold from the first condition
						// value, all other types from the third; a condition row shorter than three
						// values throws.
						if (type == (int)ConfigWarMakesType.DoingCase || type == (int)ConfigWarMakesType.DoingCase2 || type == (int)ConfigWarMakesType.DoingCase3)
						{
							return extend4 >= list[0][0];
						}
						return extend4 >= list[0][2];
					}
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		private Dictionary<int, ConfigWarMakesVO> dic;

		private Dictionary<int, Dictionary<int, List<List<ConfigWarMakesVO>>>> warMakesDic = new Dictionary<int, Dictionary<int, List<List<ConfigWarMakesVO>>>>();

		/// <summary>
		/// Scratch buckets used only inside setWarMakesVOList and cleared at each rebuild.
		/// </summary>
		private Dictionary<int, Dictionary<int, List<ConfigWarMakesVO>>> temporaryDic = new Dictionary<int, Dictionary<int, List<ConfigWarMakesVO>>>();
	}
}
