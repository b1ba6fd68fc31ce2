/*
 * Loads the pet equipment table into a dictionary keyed by id, and as part of load() groups the
 * rows flagged isShow by equipGroup. judgeIsEquip and getPetEquipType answer per-item questions
 * through getVO. getPetEquipList joins the groups named by a list of int lists;
 * ConfigPetExchangeMgr supplies that list from its GainArticleWeight1 data.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetEquipMgr : HotSingleton<ConfigPetEquipMgr>
	{
		/** 灵宠装备配置字典 */
		private Dictionary<int, ConfigPetEquipVO> dic;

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
			Dictionary<int, ConfigPetEquipVO> d = new Dictionary<int, ConfigPetEquipVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetEquip.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetEquipVO vo = new ConfigPetEquipVO();
						vo.readFromBytes(bin1);
						vo.parse();
						d.Add(vo.id,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetEquipVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
			setConfigPetEquipVO();
		}

		/** 解析后的数据处理 */
		public void complete()
		{

		}

		/** 字典组装 */
		private void setConfigPetEquipVO()
		{
			// The grouping is cleared so that a repeated load() regroups the rows instead of
			// appending duplicates; within a group, rows keep dictionary enumeration order.
			configPetEquipVO.Clear();
			foreach (var item in dic)
			{
				if (item.Value.isShow)
				{
					if (configPetEquipVO.ContainsKey(item.Value.equipGroup))
					{
						configPetEquipVO[item.Value.equipGroup].Add(item.Value);
					}
					else
					{
						configPetEquipVO[item.Value.equipGroup] = new List<ConfigPetEquipVO>();
						configPetEquipVO[item.Value.equipGroup].Add(item.Value);
					}
				}
			}
		}

		/** 判断能否穿戴 */
		public bool judgeIsEquip(int petType, int equipId, int equipType, int type1)
		{
			ConfigPetEquipVO vo = getVO(equipId);
			// The item must exist and all three fields must match. For example, an item with type
			// 2, equipUseFor 5 and equipUseFor1 1 passes only for petType 5, equipType 2, type1 1.
			if (vo != null && vo.type == equipType && vo.equipUseFor == petType && vo.equipUseFor1 == type1)
			{
				return true;
			}

			return false;
		}

		/** 获取道具类型 */
		public int getPetEquipType(int equipId)
		{
			ConfigPetEquipVO vo = getVO(equipId);
			if (vo != null)
			{
				return vo.type;
			}

			// 0 is also the result for an unknown id, so callers cannot tell it apart from a type
			// of 0.
			return 0;
		}

		/// <summary>
		/// This is a shared result buffer: each getPetEquipList call clears and refills it, so a
		/// list returned earlier changes under its holder.
		/// </summary>
		private List<ConfigPetEquipVO> petEquipList = new List<ConfigPetEquipVO>();

		private Dictionary<int, List<ConfigPetEquipVO>> configPetEquipVO = new Dictionary<int, List<ConfigPetEquipVO>>();

		/** 根据组ID获取道具列表 */
		public List<ConfigPetEquipVO> getPetEquipList(List<List<int>> data)
		{
			petEquipList.Clear();
			for (var i = 0; i < data.Count; i++)
			{
				var item = data[i];
				if (item.Count > 0)
				{
					// Only the first value of each inner list is used as a group id; empty lists
					// and unknown groups are skipped. For example, [[3,50],[7]] gives group 3's
					// items followed by group 7's.
					if (configPetEquipVO.ContainsKey(item[0]))
					{
						petEquipList.AddRange(configPetEquipVO[item[0]]);
					}
				}
			}
			
			return petEquipList;
		}
	}
}
