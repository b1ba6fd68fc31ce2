/*
 * Loads ConfigPlayGemstone.bin into a dictionary of ConfigPlayGemstoneVO keyed by ID and serves
 * lookups through getVO.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPlayGemstoneMgr : HotSingleton<ConfigPlayGemstoneMgr>
	{
		private Dictionary<int, ConfigPlayGemstoneVO> dic;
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
			Dictionary<int, ConfigPlayGemstoneVO> dictionary = new Dictionary<int, ConfigPlayGemstoneVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPlayGemstone.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record is read through its own stream over exactly its length-prefixed
					// bytes, so the outer reader always resumes at the next record.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPlayGemstoneVO configPlayGemstoneVO = new ConfigPlayGemstoneVO();
						configPlayGemstoneVO.readFromBytes(binaryReader2);
						configPlayGemstoneVO.parse();
						// A duplicate ID makes Add throw before dic is replaced, leaving the
						// earlier table.
						dictionary.Add(configPlayGemstoneVO.ID, configPlayGemstoneVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPlayGemstoneVO getVO(int key)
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
