/*
 * Loads the panic-buying library table keyed by id and can return all rows that share a LibraryId.
 * Loading uses the same layout of a row count followed by length-prefixed records. getListByGroup
 * scans the whole dictionary on each call, so load must have run first.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPanicBuyingLibraryMgr : HotSingleton<ConfigPanicBuyingLibraryMgr>
	{
		private Dictionary<int, ConfigPanicBuyingLibraryVO> dic;
		/// <summary>
		/// Shared result buffer for getListByGroup. Each call clears and refills it, so a caller
		/// that keeps the returned list will see it change on the next call.
		/// </summary>
		private List<ConfigPanicBuyingLibraryVO> listtemp = new List<ConfigPanicBuyingLibraryVO>();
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
			Dictionary<int, ConfigPanicBuyingLibraryVO> dictionary = new Dictionary<int, ConfigPanicBuyingLibraryVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPanicBuyingLibrary.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPanicBuyingLibraryVO configPanicBuyingLibraryVO = new ConfigPanicBuyingLibraryVO();
						configPanicBuyingLibraryVO.readFromBytes(binaryReader2);
						configPanicBuyingLibraryVO.parse();
						// A repeated id makes Dictionary.Add throw, which stops the load before
						// dic is replaced.
						dictionary.Add(configPanicBuyingLibraryVO.id, configPanicBuyingLibraryVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPanicBuyingLibraryVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		private void analyse()
		{
		}
		public void complete()
		{
		}
		public List<ConfigPanicBuyingLibraryVO> getListByGroup(int groupId)
		{
			// Example: rows with LibraryId 3, 5 and 3, queried with groupId 3, give a two-row
			// list. A groupId that matches nothing gives an empty list, never null.
			listtemp.Clear();
			foreach (KeyValuePair<int, ConfigPanicBuyingLibraryVO> item in dic)
			{
				if (item.Value.LibraryId == groupId)
				{
					listtemp.Add(item.Value);
				}
			}
			return listtemp;
		}
	}
}
