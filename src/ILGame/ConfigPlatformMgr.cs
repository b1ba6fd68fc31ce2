/*
 * Loads ConfigPlatform.bin into a dictionary of ConfigPlatformVO keyed by channel rather than an
 * id, and serves lookups through getVO.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPlatformMgr : HotSingleton<ConfigPlatformMgr>
	{
		private Dictionary<int, ConfigPlatformVO> dic;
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
			Dictionary<int, ConfigPlatformVO> dictionary = new Dictionary<int, ConfigPlatformVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPlatform.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record sits behind an int32 byte length and is parsed from its own
					// stream, so the outer reader always resumes at the next length.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPlatformVO configPlatformVO = new ConfigPlatformVO();
						configPlatformVO.readFromBytes(binaryReader2);
						configPlatformVO.parse();
						// Two records with the same channel make Add throw, and load stops before
						// dic is replaced.
						dictionary.Add(configPlatformVO.channel, configPlatformVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPlatformVO getVO(int key)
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
