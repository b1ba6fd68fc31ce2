/*
 * Loads the watching config table from a length-prefixed binary file into a dictionary keyed by
 * ID, and serves lookups by key or the whole table. load() builds the dictionary fully before
 * assigning it, so a failed read leaves the previous table in place.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWatchingMgr : HotSingleton<ConfigWatchingMgr>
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
			Dictionary<int, ConfigWatchingVO> dictionary = new Dictionary<int, ConfigWatchingVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWatching.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					// Each record gets its own reader over exactly its byte length, so the outer
					// reader always advances to the next record boundary.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWatchingVO configWatchingVO = new ConfigWatchingVO();
						configWatchingVO.readFromBytes(binaryReader2);
						configWatchingVO.parse();
						dictionary.Add(configWatchingVO.ID, configWatchingVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null for an unknown key; load must have run first, or dic is null.
		/// </summary>
		public ConfigWatchingVO getVO(int key)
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
		/// Returns the live dictionary, not a copy, so callers that modify it change the cache.
		/// </summary>
		public Dictionary<int, ConfigWatchingVO> GetAllTab()
		{
			return this.dic;
		}

		private Dictionary<int, ConfigWatchingVO> dic;
	}
}
