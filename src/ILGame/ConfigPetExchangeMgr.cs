/*
 * Loads the pet exchange table and indexes it by classType, then by Type1, while also recording
 * which classTypes are open. Each query takes a pet type id and resolves it through
 * ConfigPetTypeMgr to that pet's type and type1, then reads the matching exchange row. The result
 * is 0 or an empty list when the pet type is unknown, has isOpenEquip 0, has no matching row, or
 * the row's isShow is not 1. The equipment list comes from ConfigPetEquipMgr, using the row's
 * GainArticleWeight1 groups.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetExchangeMgr : HotSingleton<ConfigPetExchangeMgr>
	{
		/** 灵宠兑换配置字典 */
		private Dictionary<int, ConfigPetExchangeVO> dic;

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
			Dictionary<int, ConfigPetExchangeVO> d = new Dictionary<int, ConfigPetExchangeVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetExchange.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetExchangeVO vo = new ConfigPetExchangeVO();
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
		public ConfigPetExchangeVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
			setConfigPetExchangeVO();
		}

		/** 解析后的数据处理 */
		public void complete()
		{

		}

		private Dictionary<int, Dictionary<int, ConfigPetExchangeVO>> configPetExchangeVO = new Dictionary<int, Dictionary<int, ConfigPetExchangeVO>>();
		/// <summary>
		/// Starts as a list owned here. After a successful lookup it refers to ConfigPetEquipMgr's
		/// shared buffer, so the Clear at the start of the next call empties that buffer too.
		/// </summary>
		private List<ConfigPetEquipVO> petEquipList = new List<ConfigPetEquipVO>();
		private List<int> nowOpenPetEquipList = new List<int>();
		/** 字典设置 */
		private void setConfigPetExchangeVO()
		{
			configPetExchangeVO.Clear();
			nowOpenPetEquipList.Clear();
			foreach (var item in dic)
			{
				// A later row with the same classType and Type1 replaces the earlier one.
				if (configPetExchangeVO.ContainsKey(item.Value.classType))
				{
					configPetExchangeVO[item.Value.classType][item.Value.Type1] = item.Value;
				}
				else
				{
					configPetExchangeVO[item.Value.classType] = new Dictionary<int, ConfigPetExchangeVO>();
					configPetExchangeVO[item.Value.classType][item.Value.Type1] = item.Value;
					// isShow is checked only for the first row seen for each classType, when its
					// inner dictionary is created, so a classType appears at most once in the open
					// list.
					if (item.Value.isShow == 1)
					{
						nowOpenPetEquipList.Add(item.Value.classType);
					}
				}
			}
		}

		/** 获取开放穿戴等级 */
		public int getPetEquipRequireLowest(int PetType)
		{
			ConfigPetTypeVO vo = ConfigPetTypeMgr.Ins.getVO(PetType);
			if (vo != null)
			{
				if (vo.isOpenEquip == 0)
				{
					return 0;
				}
				// Both index levels must hold the pet's type and type1; if either is missing,
				// control falls through to the final return 0.
				if (configPetExchangeVO.ContainsKey(vo.type) && configPetExchangeVO[vo.type].ContainsKey(vo.type1))
				{
					if (configPetExchangeVO[vo.type][vo.type1].isShow == 1)
					{
						return configPetExchangeVO[vo.type][vo.type1].RequireLowest;
					}
					else
					{
						return 0;
					}
				}
			}
			return 0;
		}

		/** 获取灵宠可穿戴装备列表 */
		public List<ConfigPetEquipVO> getPetEquipList(int PetType)
		{
			petEquipList.Clear();
			ConfigPetTypeVO vo = ConfigPetTypeMgr.Ins.getVO(PetType);
			if (vo != null)
			{
				if (vo.isOpenEquip == 0)
				{
					// A closed pet type gets the freshly cleared list, so callers receive an empty
					// list rather than null.
					return petEquipList;
				}
				if (configPetExchangeVO.ContainsKey(vo.type) && configPetExchangeVO[vo.type].ContainsKey(vo.type1))
				{
					if (configPetExchangeVO[vo.type][vo.type1].isShow == 1)
					{
						petEquipList = ConfigPetEquipMgr.Ins.getPetEquipList(configPetExchangeVO[vo.type][vo.type1].GainArticleWeight1);
					}
				}
			}
			return petEquipList;
		}

		/** 获取当前开启的类型 */
	 	public List<int> getNowOpenPetEquipList()
		{
			// The internal list is returned as is, and the next load() empties and refills it.
			return nowOpenPetEquipList;
		}
	}
}
