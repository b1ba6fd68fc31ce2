/*
 * Loads the pet devouring table from a binary config file into a dictionary keyed by row id, then
 * answers lookups from it. load() must run before any query, because getVO, petDevouringVO and
 * getIdsList read dic with no null check. The two derived caches, an index by quality pair and a
 * list of reward item ids, are built on first use. Neither load() nor Destroy() rebuilds them.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetDevouringMgr : HotSingleton<ConfigPetDevouringMgr> 
	{
		/** 灵宠吞噬配置字典 */
		private Dictionary<int, ConfigPetDevouringVO> dic;

		/** 灵宠吞噬--灵宠相关 */
		private Dictionary<int, Dictionary<int, ConfigPetDevouringVO>> petDevouringDic;

		/** 灵宠吞噬可获得道具 */
		private List<int> idsList;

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

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetDevouringVO> d = new Dictionary<int, ConfigPetDevouringVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetDevouring.bin", true))))
			{
				// The file begins with a record count n. Each record is an Int32 byte length
				// followed by that many bytes, which are parsed through a separate reader of their
				// own.
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetDevouringVO vo = new ConfigPetDevouringVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// Dictionary.Add throws on a repeated id, which aborts the load; dic keeps
						// its previous contents because it is only replaced after the loop.
						d.Add(vo.id,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetDevouringVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		/** 根据当前灵宠的品质及吞噬的宠物品质，获取吞噬VO*/
		public ConfigPetDevouringVO petDevouringVO(int quality, int meltQuality)
		{
			if (petDevouringDic == null)
			{
				petDevouringDic = new Dictionary<int, Dictionary<int, ConfigPetDevouringVO>>();
				// The outer key is conditions[0] and the inner key is conditions[1], so every row
				// needs at least two conditions. A later row with the same pair overwrites an
				// earlier one.
				foreach (var item in dic)
				{
					if (!petDevouringDic.ContainsKey(item.Value.conditions[0]))
					{
						petDevouringDic[item.Value.conditions[0]] = new Dictionary<int, ConfigPetDevouringVO>();
					}
					petDevouringDic[item.Value.conditions[0]][item.Value.conditions[1]] = item.Value;
				}
			}

			if (petDevouringDic.ContainsKey(quality))
			{
				if (petDevouringDic[quality].ContainsKey(meltQuality))
				{
					return petDevouringDic[quality][meltQuality];
				}
				else
				{
					// A known quality with an unknown meltQuality shows a different tip from an
					// unknown quality; both cases return null.
					TipsMgr.Ins.ShowLanguageTips(747012);
					return null;
				}
			}
			else
			{
				TipsMgr.Ins.ShowLanguageTips(747011);
				return null;
			}
			
		}

		/** 获取表格可获得道具 */
		public List<int> getIdsList()
		{
			if (idsList == null)
			{
				idsList = new List<int>();
				foreach (var item in dic)
				{
					var reward = item.Value.reward;
					for (int i = 0; i < reward.Count; i++)
					{
						var temp = reward[i];
						// Only the first value of each non-empty reward entry is taken. Ids
						// repeated across rows are kept as repeats.
						if (temp.Count > 0)
						{
							idsList.Add(temp[0]);
						}
					}
				}
			}
			return idsList;
		}
	}
}
