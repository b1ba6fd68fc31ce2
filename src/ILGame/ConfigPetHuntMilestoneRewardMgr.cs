/*
 * Loads the pet hunt milestone reward table, keyed by ID, and groups the rows by petID so that
 * getListByPetID can return all of one pet's rows together. The grouping is built inside load(),
 * so a lookup made before load() finds nothing and returns null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetHuntMilestoneRewardMgr : HotSingleton<ConfigPetHuntMilestoneRewardMgr>
	{
		/** 灵宠狩猎奖励配置字典 */
		private Dictionary<int, ConfigPetHuntMilestoneRewardVO> dic;

		public override void Destroy()
		{
			if (dic != null)
			{
				// Only dic is emptied; dicByPetID keeps its groups until the next load() clears
				// and rebuilds it.
				dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetHuntMilestoneRewardVO> d = new Dictionary<int, ConfigPetHuntMilestoneRewardVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetHuntMilestoneReward.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetHuntMilestoneRewardVO vo = new ConfigPetHuntMilestoneRewardVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// Rows are keyed by ID; a repeated ID makes Add throw and the load stop.
						d.Add(vo.ID,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetHuntMilestoneRewardVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		//每种灵宠类型的所有狩猎次数及奖励数据
		//Key：灵宠类型，Value：所有狩猎次数及奖励数据
		Dictionary<int, List<ConfigPetHuntMilestoneRewardVO>> dicByPetID = new Dictionary<int, List<ConfigPetHuntMilestoneRewardVO>>();

		private void analyse()
		{
			// dicByPetID is rebuilt from dic on every call to load().
			dicByPetID.Clear();
			foreach (var item in dic.Values)
			{
				if (!dicByPetID.ContainsKey(item.petID))
				{
					dicByPetID.Add(item.petID, new List<ConfigPetHuntMilestoneRewardVO>());
				}
				// Within one pet's list, rows follow dictionary enumeration order and are not
				// sorted by any field.
				dicByPetID[item.petID].Add(item);
			}
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		/** 获取某种灵宠所有狩猎次数的奖励数据 */
		public List<ConfigPetHuntMilestoneRewardVO> getListByPetID(int petID)
		{
			if (dicByPetID.ContainsKey(petID))
			{
				// The stored list itself is returned, so a caller that changes it changes the
				// index.
				return dicByPetID[petID];
			}

			// An unknown petID gives null rather than an empty list, so callers must check for it.
			return null;
		}
	}
}
