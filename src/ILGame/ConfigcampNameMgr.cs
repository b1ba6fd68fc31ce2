/*
 * Loads the camp-name config from a count-prefixed file of length-prefixed records into a
 * dictionary keyed by id. It offers lookup by id and access to the whole table. The dictionary is
 * assigned only after every record has been read and parsed.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigcampNameMgr : HotSingleton<ConfigcampNameMgr>
	{
		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		public void load()
		{
			Dictionary<int, ConfigcampNameVO> dictionary = new Dictionary<int, ConfigcampNameVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigcampName.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigcampNameVO configcampNameVO = new ConfigcampNameVO();
						configcampNameVO.readFromBytes(binaryReader2);
						configcampNameVO.parse();
						// A duplicate id makes Add throw here.
						dictionary.Add(configcampNameVO.id, configcampNameVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null for an unknown id; load must run first.
		/// </summary>
		public ConfigcampNameVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		private void analyse()
		{
		}

		public void complete()
		{
		}

		/// <summary>
		/// Returns the cached dictionary itself, so edits by callers change what getVO returns.
		/// </summary>
		public Dictionary<int, ConfigcampNameVO> GetAllTab()
		{
			return this.dic;
		}

		private Dictionary<int, ConfigcampNameVO> dic;
	}
}
