/*
 * Loads the pet hunt reward table, keyed by ID, and groups the rows by petID for getListByPetID.
 * The grouping is rebuilt on each load(). getVO and the grouping both depend on load() having run
 * first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetHuntRewardMgr : HotSingleton<ConfigPetHuntRewardMgr>
	{
		/** 灵宠狩猎奖励配置字典 */
		private Dictionary<int, ConfigPetHuntRewardVO> dic;

		public override void Destroy()
		{
			if (dic != null)
			{
				// Destroy empties only dic; dicByPetID keeps its groups until the next load()
				// clears them.
				dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetHuntRewardVO> d = new Dictionary<int, ConfigPetHuntRewardVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetHuntReward.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetHuntRewardVO vo = new ConfigPetHuntRewardVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// A repeated ID makes Dictionary.Add throw, so the load stops and dic is
						// not replaced.
						d.Add(vo.ID,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetHuntRewardVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		//每种灵宠类型的所有狩猎次数及奖励数据
		//Key：灵宠类型，Value：所有狩猎次数及奖励数据
		Dictionary<int, List<ConfigPetHuntRewardVO>> dicByPetID = new Dictionary<int, List<ConfigPetHuntRewardVO>>();

		private void analyse()
		{
			// This grouping is cleared before filling. A repeated load() rebuilds each pet's
			// entries.
			dicByPetID.Clear();
			foreach (var item in dic.Values)
			{
				if (!dicByPetID.ContainsKey(item.petID))
				{
					dicByPetID.Add(item.petID, new List<ConfigPetHuntRewardVO>());
				}
				// Each row joins its pet's list in dictionary enumeration order; no sorting is
				// applied.
				dicByPetID[item.petID].Add(item);
			}
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		/** 获取某种灵宠所有狩猎次数的奖励数据 */
		public List<ConfigPetHuntRewardVO> getListByPetID(int petID)
		{
			if (dicByPetID.ContainsKey(petID))
			{
				// The returned list belongs to the index, so changing it alters what later callers
				// receive.
				return dicByPetID[petID];
			}

			// A pet with no rows yields null, not an empty list.
			return null;
		}
	}
}
