/*
 * Loads the pet appearance table into a dictionary keyed by id, and as part of load() groups the
 * rows by their type so that getList returns every appearance of one type. Lookups depend on
 * load() having run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetImageMgr : HotSingleton<ConfigPetImageMgr> 
	{
		/** 灵宠外观配置字典 */
		private Dictionary<int, ConfigPetImageVO> dic;

		public override void Destroy()
		{
			if (dic != null)
			{
				// Only dic is emptied; dicList keeps its groups until load() runs again.
				dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetImageVO> d = new Dictionary<int, ConfigPetImageVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetImage.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetImageVO vo = new ConfigPetImageVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// A repeated id makes Add throw, which aborts the load before dic is
						// replaced.
						d.Add(vo.id,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetImageVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private Dictionary<int, List<ConfigPetImageVO>> dicList = new Dictionary<int, List<ConfigPetImageVO>>();

		//外观类型-外观组
		private void analyse()
		{
			// dicList persists across loads, so it is cleared before the rows are grouped
			// again.
			dicList.Clear();
			foreach (var item in dic)
			{
				if (!dicList.ContainsKey(item.Value.type))
				{
					dicList.Add(item.Value.type, new List<ConfigPetImageVO>());
				}
				// Rows of one type are appended in dictionary enumeration order, with no sorting.
				dicList[item.Value.type].Add(item.Value);
			}
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		/** 根据外观类型获取外观数据 */
		public List<ConfigPetImageVO> getList(int type)
		{
			if (dicList.ContainsKey(type))
			{
				// The stored group list itself is returned, not a copy, so callers should not
				// modify it.
				return dicList[type];
			}
			// An unknown type gives null rather than an empty list.
			return null;
		}
	}
}
