/*
 * Loads the pet change table keyed by ID. For rows whose isUse is 1, it records which
 * petDepartment values are open and which pet IDs belong to each. GetOpenList and GetOpenPetList
 * return those derived lists, while GetAllPetIds covers every row whatever its isUse.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPetChangeMgr : HotSingleton<ConfigPetChangeMgr>
	{
		private Dictionary<int, ConfigPetChangeVO> dic;
		/// <summary>
		/// Distinct petDepartment values of used rows, in the order first seen.
		/// </summary>
		private List<int> openPetRaceList = new List<int>();
		/// <summary>
		/// Maps each petDepartment to the IDs of the used rows in it.
		/// </summary>
		private Dictionary<int, List<int>> petOpenList = new Dictionary<int, List<int>>();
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
			Dictionary<int, ConfigPetChangeVO> dictionary = new Dictionary<int, ConfigPetChangeVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPetChange.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPetChangeVO configPetChangeVO = new ConfigPetChangeVO();
						configPetChangeVO.readFromBytes(binaryReader2);
						configPetChangeVO.parse();
						dictionary.Add(configPetChangeVO.ID, configPetChangeVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPetChangeVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
			setConfigVO();
		}
		private void setConfigVO()
		{
			openPetRaceList.Clear();
			foreach (KeyValuePair<int, ConfigPetChangeVO> item in dic)
			{
				if (item.Value.isUse == 1)
				{
					// The Contains check keeps each department only once, so departments 4, 4, 9
					// give [4, 9].
					if (!openPetRaceList.Contains(item.Value.petDepartment))
					{
						openPetRaceList.Add(item.Value.petDepartment);
					}
					if (!petOpenList.ContainsKey(item.Value.petDepartment))
					{
						petOpenList[item.Value.petDepartment] = new List<int>();
					}
					petOpenList[item.Value.petDepartment].Add(item.Value.ID);
				}
			}
		}
		public List<int> GetOpenList()
		{
			return openPetRaceList;
		}
		public List<int> GetOpenPetList(int race)
		{
			if (!petOpenList.ContainsKey(race))
			{
				// An unknown race gets a fresh empty list. A known race gets the stored list
				// itself, so a caller's changes to it affect later calls.
				return new List<int>();
			}
			return petOpenList[race];
		}
		public List<int> GetAllPetIds()
		{
			// Returns a new list copied from the keys, which callers may change without touching
			// the table.
			return new List<int>(dic.Keys);
		}
		public void complete()
		{
		}
	}
}
