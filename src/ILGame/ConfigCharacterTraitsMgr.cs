/*
 * Loads character trait records from a binary config and indexes them three ways by personality
 * type: nested by attribute type, as a flat list, and as the highest attribute type level seen.
 * load replaces dic and then analyse rebuilds all three indexes. Every query except getVO reads
 * those indexes, which are null until the first load, so calling them earlier throws. For an
 * unknown personality type the lookups return null rather than an empty collection, except
 * getMaxLevel, which returns 0.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;
using System.Linq;

namespace ILGame
{
	public class ConfigCharacterTraitsMgr : HotSingleton<ConfigCharacterTraitsMgr>
	{
		private Dictionary<int, ConfigCharacterTraitsVO> dic;
		/// <summary>
		/// Maps personality type, then attribute type, to the records that share both.
		/// </summary>
		private Dictionary<int, Dictionary<int, List<ConfigCharacterTraitsVO>>> dic2;
		/// <summary>
		/// Maps personality type to all its records; the level filters below scan it across
		/// attribute types.
		/// </summary>
		private Dictionary<int, List<ConfigCharacterTraitsVO>> listDic;
		/// <summary>
		/// Maps personality type to the largest attributeTypeLevel among its records.
		/// </summary>
		private Dictionary<int, int> maxLevelDic;
		public override void Destroy()
		{
			if (dic!=null){
				dic.Clear();
			}
		}
		
		protected override void Init()
		{
		}
		
		public void load()
		{
			Dictionary<int, ConfigCharacterTraitsVO> tmpDictionary = new Dictionary<int, ConfigCharacterTraitsVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigCharacterTraits.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigCharacterTraitsVO vo = new ConfigCharacterTraitsVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigCharacterTraitsVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first record in that pair's list whose attributeTypeLevel equals lv, or null
		/// if none does.
		/// </summary>
		public ConfigCharacterTraitsVO getVoBy(int type, int atrriType, int lv)
		{
			if(dic2.ContainsKey(type) && dic2[type].ContainsKey(atrriType))
			{
				List<ConfigCharacterTraitsVO> list = dic2[type][atrriType];
				for(int i=0;i<list.Count;i++)
				{
					if(list[i].attributeTypeLevel == lv)
					{
						return list[i];
					}
				}
			}
			return null;
		}
		
		public int getMaxLevel(int personalityType)
		{
			if (maxLevelDic.ContainsKey(personalityType))
			{
				return maxLevelDic[personalityType];
			}
			return 0;
		}
		
		/// <summary>
		/// Returns the stored list itself, so any change the caller makes alters the index.
		/// </summary>
		public List<ConfigCharacterTraitsVO> getAttrisList(int personalityType, int attributeType)
		{
			if(dic2.ContainsKey(personalityType) && dic2[personalityType].ContainsKey(attributeType))
			{
				return dic2[personalityType][attributeType];
			}
			return null;
		}
		
		public List<int> getAttrisListKeys(int personalityType)
		{
			if(dic2.ContainsKey(personalityType))
			{
				// Copies the keys so the caller gets a snapshot of the attribute types.
				return new List<int>(dic2[personalityType].Keys);
			}
			return null;
		}
		
		/// <summary>
		/// Returns the inner index itself, not a copy.
		/// </summary>
		public Dictionary<int, List<ConfigCharacterTraitsVO>> getPersonalityDic(int personalityType)
		{
			if(dic2.ContainsKey(personalityType))
			{
				return dic2[personalityType];
			}
			return null;
		}
		
		/// <summary>
		/// Returns an empty list, not null, when the type exists but no record has that level.
		/// </summary>
		public List<ConfigCharacterTraitsVO> getAttrisListByLevel(int personalityType, int attributeTypeLevel)
		{
			if(listDic.ContainsKey(personalityType))
			{
				List<ConfigCharacterTraitsVO> list = new List<ConfigCharacterTraitsVO>();
				for(int i = 0; i<listDic[personalityType].Count; i++)
				{
					if(listDic[personalityType][i].attributeTypeLevel == attributeTypeLevel)
					{
						list.Add(listDic[personalityType][i]);
					}
				}
				return list;
			}
			return null;
		}
		
		/// <summary>
		/// levels is positional: entry i is the wanted level for attribute type i+1. For example,
		/// levels [2, 5] picks records of attribute type 1 at level 2 and attribute type 2 at level
		/// 5. Results come out grouped by attribute type in that order.
		/// </summary>
		public List<ConfigCharacterTraitsVO> getAttrisListByLevel(int personalityType,List<int> levels)
		{
			if(listDic.ContainsKey(personalityType))
			{
				List<ConfigCharacterTraitsVO> list = new List<ConfigCharacterTraitsVO>();
				for(int i = 0; i < levels.Count; i++)
				{
					for(int j = 0; j < listDic[personalityType].Count; j++)
					{
						if((listDic[personalityType][j].attributeTypeLevel == levels[i]) && (listDic[personalityType][j].attributeType == (i+1)))
						{
							list.Add(listDic[personalityType][j]);
						}
					}
				}
				return list;
			}
			
			return null;
		}
		
		public List<int> getPersonalityTypeList()
		{
			// Throws if load has not run, since dic2 is still null.
			return dic2.Keys.ToList();
		}
		
		private void analyse()
		{
			// Each index is created on first use and cleared on later loads, so no stale records
			// survive a reload.
			if (dic2==null)
			{
				dic2 = new Dictionary<int, Dictionary<int, List<ConfigCharacterTraitsVO>>>();
			}
			dic2.Clear();
			
			if (listDic == null)
			{
				listDic = new Dictionary<int, List<ConfigCharacterTraitsVO>>();
			}
			listDic.Clear();
			
			if (maxLevelDic == null)
			{
				maxLevelDic = new Dictionary<int, int>();
			}
			maxLevelDic.Clear();
			
			foreach(ConfigCharacterTraitsVO tempData in dic.Values)
			{
				if (!dic2.ContainsKey(tempData.personalityType))
				{
					dic2.Add(tempData.personalityType, new Dictionary<int, List<ConfigCharacterTraitsVO>>());
				}
				if (!dic2[tempData.personalityType].ContainsKey(tempData.attributeType))
				{
					dic2[tempData.personalityType].Add(tempData.attributeType, new List<ConfigCharacterTraitsVO>());
				}
				dic2[tempData.personalityType][tempData.attributeType].Add(tempData);
				
				if (!listDic.ContainsKey(tempData.personalityType))
				{
					listDic.Add(tempData.personalityType, new List<ConfigCharacterTraitsVO>());
				}
				listDic[tempData.personalityType].Add(tempData);
				
				// Keeps a running maximum: with levels 3, 1, 4 for one type, the stored value goes
				// 3, 3, 4.
				if (!maxLevelDic.ContainsKey(tempData.personalityType))
				{
					maxLevelDic.Add(tempData.personalityType, tempData.attributeTypeLevel);
				}
				else if (maxLevelDic[tempData.personalityType] < tempData.attributeTypeLevel)
				{
					maxLevelDic[tempData.personalityType] = tempData.attributeTypeLevel;
				}
			}
		}
		
		public void complete()
		{
		}
	}
}
