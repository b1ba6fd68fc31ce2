/*
 * Loads the pet collect table keyed by id and copies all its rows into a list for callers that
 * want them without a key. analyse refreshes that list on every load.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPetCollectMgr : HotSingleton<ConfigPetCollectMgr>
	{
		private Dictionary<int, ConfigPetCollectVO> dic;
		/// <summary>
		/// Holds every row of dic. analyse refills it, and getConfigPetCollectVoList returns it as
		/// it is.
		/// </summary>
		private List<ConfigPetCollectVO> configPetCollectVoList = new List<ConfigPetCollectVO>();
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
			Dictionary<int, ConfigPetCollectVO> dictionary = new Dictionary<int, ConfigPetCollectVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPetCollect.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPetCollectVO configPetCollectVO = new ConfigPetCollectVO();
						configPetCollectVO.readFromBytes(binaryReader2);
						configPetCollectVO.parse();
						dictionary.Add(configPetCollectVO.id, configPetCollectVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPetCollectVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
			// Cleared first so a second load does not append duplicates.
			configPetCollectVoList.Clear();
			foreach (KeyValuePair<int, ConfigPetCollectVO> item in dic)
			{
				configPetCollectVoList.Add(item.Value);
			}
		}
		public void complete()
		{
		}
		public List<ConfigPetCollectVO> getConfigPetCollectVoList()
		{
			// Returns the shared list, so a caller that changes it alters what later callers see.
			// It is empty until load has run.
			return configPetCollectVoList;
		}
	}
}
