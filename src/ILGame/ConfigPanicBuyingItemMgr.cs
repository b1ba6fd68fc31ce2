/*
 * Reads the panic-buying item table into a dictionary keyed by row id, and getVO returns a row by
 * id or null when the id is absent. The records are length-prefixed blocks after an Int32 count,
 * and each is decoded by the row object's readFromBytes and then parse.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPanicBuyingItemMgr : HotSingleton<ConfigPanicBuyingItemMgr>
	{
		private Dictionary<int, ConfigPanicBuyingItemVO> dic;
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
			Dictionary<int, ConfigPanicBuyingItemVO> dictionary = new Dictionary<int, ConfigPanicBuyingItemVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPanicBuyingItem.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record gets its own reader over exactly count bytes, so the outer
					// stream moves on by the declared length however much the row consumes.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPanicBuyingItemVO configPanicBuyingItemVO = new ConfigPanicBuyingItemVO();
						configPanicBuyingItemVO.readFromBytes(binaryReader2);
						configPanicBuyingItemVO.parse();
						dictionary.Add(configPanicBuyingItemVO.id, configPanicBuyingItemVO);
					}
				}
			}
			// This is assigned only after every row has parsed, so an exception partway through
			// the data, such as a duplicate id, keeps the old table.
			dic = dictionary;
			analyse();
		}
		public ConfigPanicBuyingItemVO getVO(int key)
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
	}
}
