/*
 * Loads ConfigPointScheme.bin into dic keyed by ID and offers the records either as one copied
 * list or split into three buckets by the hundreds digit of the ID. The buckets are built on the
 * first getListByIndex call and reused afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrinoVex;

namespace ILGame
{
	public class ConfigPointSchemeMgr : HotSingleton<ConfigPointSchemeMgr>
	{
		private Dictionary<int, ConfigPointSchemeVO> dic;

		private Dictionary<int ,List<ConfigPointSchemeVO>> mPointSchemeVoDic = new  Dictionary<int, List<ConfigPointSchemeVO>>();
		
		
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
			Dictionary<int, ConfigPointSchemeVO> dictionary = new Dictionary<int, ConfigPointSchemeVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPointScheme.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPointSchemeVO configPointSchemeVO = new ConfigPointSchemeVO();
						configPointSchemeVO.readFromBytes(binaryReader2);
						configPointSchemeVO.parse();
						dictionary.Add(configPointSchemeVO.ID, configPointSchemeVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPointSchemeVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}

		public List<ConfigPointSchemeVO> getListByIndex(int index)
		{
			// Built once, from dic as it stands at that first call; later loads do not rebuild it.
			// All three lists are added even when empty, so the cache counts as built.
			if (mPointSchemeVoDic.Count==0)
			{
				List<ConfigPointSchemeVO> v1 = new List<ConfigPointSchemeVO>();
				List<ConfigPointSchemeVO> v2 = new List<ConfigPointSchemeVO>();
				List<ConfigPointSchemeVO> v3 = new List<ConfigPointSchemeVO>();
				foreach (var item in dic)
				{
					// Integer division: ID 150 gives 1 and lands in index 0, 299 gives 2 and lands
					// in index 1, and IDs below 100 or from 400 up fall in no bucket.
					var type = item.Key /100;
					switch (type)
					{
						case 1:
							v1.Add(item.Value);
							break;
						case 2:
							v2.Add(item.Value);
							break;
						case 3:
							v3.Add(item.Value);
							break;	
					}
				}
				mPointSchemeVoDic.Add(0,v1);
				mPointSchemeVoDic.Add(1,v2);
				mPointSchemeVoDic.Add(2,v3);
			}

			// Indexes other than 0, 1 and 2 give null.
			if (mPointSchemeVoDic.ContainsKey(index))
			{
				return mPointSchemeVoDic[index];
			}
			return null;
		}
		
		private void analyse()
		{
		}
		public void complete()
		{
		}

		public List<ConfigPointSchemeVO> PointSchemeList()
		{
			// A new list on each call, in dic enumeration order.
			return dic.Values.ToList();
		}
	}
}
