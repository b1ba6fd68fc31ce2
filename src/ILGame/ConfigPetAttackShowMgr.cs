/*
 * Loads the pet attack show table keyed by ID, then copies the rows whose isUse is 1 into a list
 * and into a map keyed by animation. getPetAttackEffectType uses that animation map to return a
 * row's attackType list.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPetAttackShowMgr : HotSingleton<ConfigPetAttackShowMgr>
	{
		private Dictionary<int, ConfigPetAttackShowVO> dic;
		/// <summary>
		/// Rows whose isUse is 1, in dictionary enumeration order.
		/// </summary>
		private List<ConfigPetAttackShowVO> petAttackList = new List<ConfigPetAttackShowVO>();
		/// <summary>
		/// Maps animation to row, for rows whose isUse is 1.
		/// </summary>
		private Dictionary<int, ConfigPetAttackShowVO> petAttackDic = new Dictionary<int, ConfigPetAttackShowVO>();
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
			Dictionary<int, ConfigPetAttackShowVO> dictionary = new Dictionary<int, ConfigPetAttackShowVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPetAttackShow.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPetAttackShowVO configPetAttackShowVO = new ConfigPetAttackShowVO();
						configPetAttackShowVO.readFromBytes(binaryReader2);
						configPetAttackShowVO.parse();
						dictionary.Add(configPetAttackShowVO.ID, configPetAttackShowVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPetAttackShowVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
			setPetAttackShowList();
		}
		public void complete()
		{
		}
		private void setPetAttackShowList()
		{
			foreach (KeyValuePair<int, ConfigPetAttackShowVO> item in dic)
			{
				if (item.Value.isUse == 1)
				{
					petAttackList.Add(item.Value);
					// If two used rows share an animation, the later one wins in the map, while
					// both stay in the list.
					petAttackDic[item.Value.animation] = item.Value;
				}
			}
		}
		public List<ConfigPetAttackShowVO> getPetAttackShowList()
		{
			return petAttackList;
		}
		public Dictionary<int, ConfigPetAttackShowVO> getPetAttackDic()
		{
			// Returns the full dic of all rows keyed by ID, not the animation map filtered by
			// isUse.
			return dic;
		}
		public List<int> getPetAttackEffectType(int aniId)
		{
			// Returns null when no used row has this animation; otherwise returns that row's
			// attackType.
			if (petAttackDic.ContainsKey(aniId))
			{
				return petAttackDic[aniId].attackType;
			}
			return null;
		}
	}
}
