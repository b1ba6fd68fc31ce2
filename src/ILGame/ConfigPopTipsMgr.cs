/*
 * Loads ConfigPopTips.bin into a dictionary of ConfigPopTipsVO keyed by id and serves lookups
 * through getVO.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPopTipsMgr : HotSingleton<ConfigPopTipsMgr>
	{
		private Dictionary<int, ConfigPopTipsVO> dic;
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
			Dictionary<int, ConfigPopTipsVO> dictionary = new Dictionary<int, ConfigPopTipsVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPopTips.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record is parsed from its own stream bounded by its int32 length
					// prefix, so the outer reader always resumes at the next record.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPopTipsVO configPopTipsVO = new ConfigPopTipsVO();
						configPopTipsVO.readFromBytes(binaryReader2);
						configPopTipsVO.parse();
						dictionary.Add(configPopTipsVO.id, configPopTipsVO);
					}
				}
			}
			// Assigned only after all records are read; a duplicate id makes Add throw first.
			dic = dictionary;
			analyse();
		}
		public ConfigPopTipsVO getVO(int key)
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
