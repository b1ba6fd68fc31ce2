/*
 * Loads the world monster lock config into a dictionary keyed by mapGroup rather than by a row id.
 * Each map group can therefore have only one lock row, and lookups take a map group. Records are
 * read from a count-prefixed file of length-prefixed blobs.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWorldMonsterLockMgr : HotSingleton<ConfigWorldMonsterLockMgr>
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
			Dictionary<int, ConfigWorldMonsterLockVO> dictionary = new Dictionary<int, ConfigWorldMonsterLockVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWorldMonsterLock.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWorldMonsterLockVO configWorldMonsterLockVO = new ConfigWorldMonsterLockVO();
						configWorldMonsterLockVO.readFromBytes(binaryReader2);
						configWorldMonsterLockVO.parse();
						// Two rows with the same mapGroup make Add throw and abort the load.
						dictionary.Add(configWorldMonsterLockVO.mapGroup, configWorldMonsterLockVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null for a map group with no row.
		/// </summary>
		public ConfigWorldMonsterLockVO getVO(int key)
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

		private Dictionary<int, ConfigWorldMonsterLockVO> dic;
	}
}
