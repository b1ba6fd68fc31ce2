/*
 * Loads ConfigPractice.bin into dic keyed by id and, in analyse, builds three derived views:
 * records grouped by buff_target and then typesort, a per-target map from attribute id to value,
 * and the same map flattened into [attribute id, value] pairs. getMaxLevel and
 * getNowLevleStallList read the grouping, getAtttriDic returns the pair lists, and all of them
 * return the stored collections rather than copies.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPracticeMgr : HotSingleton<ConfigPracticeMgr>
	{
		private Dictionary<int, ConfigPracticeVO> dic;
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
			Dictionary<int, ConfigPracticeVO> dictionary = new Dictionary<int, ConfigPracticeVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPractice.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPracticeVO configPracticeVO = new ConfigPracticeVO();
						configPracticeVO.readFromBytes(binaryReader2);
						configPracticeVO.parse();
						dictionary.Add(configPracticeVO.id, configPracticeVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPracticeVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
			setConfigPracticeVOList();
		}
		public void complete()
		{
		}

		/// <summary>
		/// key 进化等级 1兵魂等级  2武魂 3通用 4跟宠
		/// key2 类型 1修行 2修为
		/// List<ConfigPracticeVO> 修行或者修为菜单列表
		/// </summary>
		private Dictionary<int, Dictionary<int, List<ConfigPracticeVO>>> configPracticeVOList = new Dictionary<int, Dictionary<int, List<ConfigPracticeVO>>>();
		/// <summary>
		/// key 进化等级 3通用 4跟宠
		/// key2 属性id
		/// value 修行或者修为属性和
		/// </summary>
		private Dictionary<int, Dictionary<int, int>> allAttrilDic = new Dictionary<int, Dictionary<int, int>>();
		
		/// <summary>
		/// key 进化等级 3通用 4跟宠
		/// value List<List<int>> 修行或者修为属性和
		/// </summary>
		private Dictionary<int, List<List<int>>> allAttriList = new Dictionary<int, List<List<int>>>();
		private void setConfigPracticeVOList()
		{
			// Both maps are emptied so a reload rebuilds them from the new dic only; allAttriList
			// is cleared later, just before it is rebuilt.
			configPracticeVOList.Clear();
			allAttrilDic.Clear();
			foreach (var item in dic)
			{
				// A target's entries in configPracticeVOList and allAttrilDic are always created
				// together in the else branch, so when the target is present here its attribute
				// map exists too.
				if (configPracticeVOList.ContainsKey(item.Value.buff_target))
				{
					if (configPracticeVOList[item.Value.buff_target].ContainsKey(item.Value.typesort))
					{
						configPracticeVOList[item.Value.buff_target][item.Value.typesort].Add(item.Value);
					}
					else
					{
						configPracticeVOList[item.Value.buff_target][item.Value.typesort] = new List<ConfigPracticeVO>();
						configPracticeVOList[item.Value.buff_target][item.Value.typesort].Add(item.Value);
					}

					for (var i = 0; i < item.Value.attribute.Count; i++)
					{
						var single = item.Value.attribute[i];
						// The third element of each attribute row is stored under its first
						// element. A later record with the same target and attribute id replaces
						// the stored value, so the map keeps the value of the record enumerated
						// last.
						allAttrilDic[item.Value.buff_target][single[0]] = single[2];
					}
				}
				else
				{
					configPracticeVOList[item.Value.buff_target] = new Dictionary<int, List<ConfigPracticeVO>>();
					configPracticeVOList[item.Value.buff_target][item.Value.typesort] = new List<ConfigPracticeVO>();
					configPracticeVOList[item.Value.buff_target][item.Value.typesort].Add(item.Value);
					allAttrilDic[item.Value.buff_target] = new Dictionary<int, int>();
					for (var i = 0; i < item.Value.attribute.Count; i++)
					{
						var single =item.Value.attribute[i];
						allAttrilDic[item.Value.buff_target][single[0]] = single[2];
					}
				}
			}

			allAttriList.Clear();
			foreach (var item in allAttrilDic)
			{
				List<int> sublist;
				if (allAttriList.ContainsKey(item.Key))
				{
					foreach (var subitem in allAttrilDic[item.Key])
					{
						sublist = new List<int>();
						sublist.Add(subitem.Key);
						sublist.Add(subitem.Value);
						allAttriList[item.Key].Add(sublist);
					}
				}
				else
				{
					// Each target becomes a list of two-element lists; e.g. {101: 50, 102: 8}
					// becomes [[101, 50], [102, 8]].
					allAttriList[item.Key] = new List<List<int>>();
					foreach (var subitem in allAttrilDic[item.Key])
					{
						sublist = new List<int>();
						sublist.Add(subitem.Key);
						sublist.Add(subitem.Value);
						allAttriList[item.Key].Add(sublist);
					}
				}
			}
		}
		
		/// <summary>
		/// 获取最大等级及总数
		/// </summary>
		public int getMaxLevel(int type,int type1)
		{
			// The record count of that target and typesort serves as the maximum level; 0 when
			// either key is missing.
			if (configPracticeVOList.ContainsKey(type))
			{
				if (configPracticeVOList[type].ContainsKey(type1))
				{
					return configPracticeVOList[type][type1].Count;
				}
			}
			return 0;
		}

		/// <summary>
		/// Records keep dic enumeration order, with no sort applied; null when either key is
		/// missing.
		/// </summary>
		public List<ConfigPracticeVO> getNowLevleStallList(int type,int type1)
		{
			if (configPracticeVOList.ContainsKey(type))
			{
				if (configPracticeVOList[type].ContainsKey(type1))
				{
					return configPracticeVOList[type][type1];
				}
			}
			return null;
		}
		/// <summary>
		/// 获取全部修行为数量
		/// </summary>
		public int getAllPracticeListCount()
		{
			// Counts every record across all targets and typesorts.
			return dic.Count;
		}

		public Dictionary<int, List<List<int>>> getAtttriDic()
		{
			// The live dictionary is returned; caller changes persist until the next load rebuilds
			// it.
			return allAttriList;
		}
	}
}
