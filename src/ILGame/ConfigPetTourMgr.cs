/*
 * Loads ConfigPetTour.bin into a dictionary of ConfigPetTourVO keyed by id, which getVO reads and
 * GetMaxLength counts.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetTourMgr : HotSingleton<ConfigPetTourMgr>
	{
		private Dictionary<int, ConfigPetTourVO> dic;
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
			Dictionary<int, ConfigPetTourVO> dictionary = new Dictionary<int, ConfigPetTourVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTour.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record's int32 length prefix bounds a separate stream, so the outer
					// reader always resumes at the next record's prefix, whatever the VO reads.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPetTourVO configPetTourVO = new ConfigPetTourVO();
						configPetTourVO.readFromBytes(binaryReader2);
						configPetTourVO.parse();
						dictionary.Add(configPetTourVO.id, configPetTourVO);
					}
				}
			}
			// Assigned only after every record has been parsed; a duplicate id makes Add throw
			// first, leaving the earlier table in place.
			dic = dictionary;
			analyse();
		}
		public ConfigPetTourVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		public int GetMaxLength()
		{
			// dic is null until load runs, so the count is 0 then.
			if (dic != null)
			{
				return dic.Count;
			}
			return 0;
		}
		private void analyse()
		{
		}
		public void complete()
		{
		}
	}
}
