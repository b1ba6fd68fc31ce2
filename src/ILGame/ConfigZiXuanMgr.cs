/*
 * Loads the ZiXuan config keyed by id and indexes its rows by their value field into lists sorted
 * by sort, ascending. analyse() rebuilds that index from scratch after each load, and
 * getRewardsByType reads from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigZiXuanMgr : HotSingleton<ConfigZiXuanMgr>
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
			Dictionary<int, ConfigZiXuanVO> dictionary = new Dictionary<int, ConfigZiXuanVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigZiXuan.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfigZiXuanVO configZiXuanVO = new ConfigZiXuanVO();
						configZiXuanVO.readFromBytes(binaryReader2);
						configZiXuanVO.parse();
						dictionary.Add(configZiXuanVO.id, configZiXuanVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		public ConfigZiXuanVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		/// <summary>
		/// An unknown value gets a fresh empty list. A known value returns the cached list itself,
		/// so callers must not reorder or modify it.
		/// </summary>
		public List<ConfigZiXuanVO> getRewardsByType(int type)
		{
			if (!this.m_dic.ContainsKey(type) || this.m_dic[type] == null)
			{
				return new List<ConfigZiXuanVO>();
			}
			return this.m_dic[type];
		}

		private void analyse()
		{
			// Groups rows by value; e.g. rows with value 2 and sort numbers 5, 1 and 3 end up in
			// m_dic[2] ordered 1, 3, 5.
			this.m_dic = new Dictionary<int, List<ConfigZiXuanVO>>();
			foreach (ConfigZiXuanVO configZiXuanVO in this.dic.Values)
			{
				if (!this.m_dic.ContainsKey(configZiXuanVO.value))
				{
					this.m_dic[configZiXuanVO.value] = new List<ConfigZiXuanVO>();
				}
				this.m_dic[configZiXuanVO.value].Add(configZiXuanVO);
			}
			using (Dictionary<int, List<ConfigZiXuanVO>>.KeyCollection.Enumerator enumerator2 = this.m_dic.Keys.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					int key = enumerator2.Current;
					// List.Sort is unstable, so rows that share a sort number may come out in
					// either order.
					this.m_dic[key].Sort((ConfigZiXuanVO a, ConfigZiXuanVO b) => a.sort.CompareTo(b.sort));
				}
			}
		}

		public void complete()
		{
		}

		private Dictionary<int, ConfigZiXuanVO> dic;

		private Dictionary<int, List<ConfigZiXuanVO>> m_dic;
	}
}
