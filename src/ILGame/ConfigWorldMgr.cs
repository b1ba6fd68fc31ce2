/*
 * Loads the world config table keyed by id and also keeps its rows in a list so they can be
 * fetched by position. analyse() builds that list right after dic is assigned, so both views
 * always come from the same load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigWorldMgr : HotSingleton<ConfigWorldMgr>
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
			Dictionary<int, ConfigWorldVO> dictionary = new Dictionary<int, ConfigWorldVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigWorld.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigWorldVO configWorldVO = new ConfigWorldVO();
						configWorldVO.readFromBytes(binaryReader2);
						configWorldVO.parse();
						dictionary.Add(configWorldVO.id, configWorldVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		public ConfigWorldVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		/// <summary>
		/// Out-of-range or negative indexes return null; e.g. with 3 rows, index 3 returns null.
		/// </summary>
		public ConfigWorldVO getVOByIndex(int index)
		{
			if (index >= 0 && this.m_list.Count > index)
			{
				return this.m_list[index];
			}
			return null;
		}

		private void analyse()
		{
			// The list follows the dictionary's enumeration order, so positions depend on how
			// entries were added, not on id values.
			this.m_list = new List<ConfigWorldVO>(this.dic.Values);
		}

		public void complete()
		{
		}

		private Dictionary<int, ConfigWorldVO> dic;

		private List<ConfigWorldVO> m_list;
	}
}
