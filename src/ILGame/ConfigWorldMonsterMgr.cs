/*
 * Loads the world monster config keyed by monsterId and answers lookups by monster id. The file is
 * a 32-bit record count followed by records that each carry a 32-bit byte length. Every record is
 * read, parsed and added before the dictionary is published.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWorldMonsterMgr : HotSingleton<ConfigWorldMonsterMgr>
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
			Dictionary<int, ConfigWorldMonsterVO> dictionary = new Dictionary<int, ConfigWorldMonsterVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWorldMonster.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWorldMonsterVO configWorldMonsterVO = new ConfigWorldMonsterVO();
						configWorldMonsterVO.readFromBytes(binaryReader2);
						configWorldMonsterVO.parse();
						// The table is keyed by monsterId, so a duplicate monsterId throws during
						// load.
						dictionary.Add(configWorldMonsterVO.monsterId, configWorldMonsterVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null when no row has this monsterId.
		/// </summary>
		public ConfigWorldMonsterVO getVO(int key)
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

		private Dictionary<int, ConfigWorldMonsterVO> dic;
	}
}
