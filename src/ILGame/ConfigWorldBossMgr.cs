/*
 * Loads the world-boss config table and answers lookups by each record's id. The file holds a
 * record count followed by length-prefixed records. Destroy empties the table, and a later load
 * replaces it with a newly built dictionary.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWorldBossMgr : HotSingleton<ConfigWorldBossMgr>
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
			Dictionary<int, ConfigWorldBossVO> dictionary = new Dictionary<int, ConfigWorldBossVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWorldBoss.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWorldBossVO configWorldBossVO = new ConfigWorldBossVO();
						configWorldBossVO.readFromBytes(binaryReader2);
						configWorldBossVO.parse();
						// A repeated id makes Add throw, so ids must be unique in the file.
						dictionary.Add(configWorldBossVO.id, configWorldBossVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null for ids not in the table; calling this before load fails because dic is
		/// still null.
		/// </summary>
		public ConfigWorldBossVO getVO(int key)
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

		private Dictionary<int, ConfigWorldBossVO> dic;
	}
}
