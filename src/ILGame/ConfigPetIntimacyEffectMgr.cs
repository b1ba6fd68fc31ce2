/*
 * Loads the pet intimacy effect table and groups the rows by Type. For a given intimacy value,
 * getIntimacyEffectList picks one row from each Type group. getPetAddAttriRangeMax looks up a
 * quality's intimacy cap in ConfigPetIntimacyMgr, takes the rows chosen for that cap, and turns
 * one of them into a whole-number bonus.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetIntimacyEffectMgr : HotSingleton<ConfigPetIntimacyEffectMgr>
	{
		/** 灵宠亲密度配置字典 */
		private Dictionary<int, ConfigPetIntimacyEffectVO> dic;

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
			Dictionary<int, ConfigPetIntimacyEffectVO> d = new Dictionary<int, ConfigPetIntimacyEffectVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetIntimacyEffect.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetIntimacyEffectVO vo = new ConfigPetIntimacyEffectVO();
						vo.readFromBytes(bin1);
						vo.parse();
						d.Add(vo.ID,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetIntimacyEffectVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private Dictionary<int, List<ConfigPetIntimacyEffectVO>> intimacyEffectDic = new Dictionary<int, List<ConfigPetIntimacyEffectVO>>();

		private void analyse()
		{
			// The grouping is cleared so that a repeated load() does not append duplicates; rows
			// within a Type keep dictionary enumeration order.
			intimacyEffectDic.Clear();
			foreach (var item in dic)
			{
				if (intimacyEffectDic.ContainsKey(item.Value.Type))
				{
					intimacyEffectDic[item.Value.Type].Add(item.Value);
				}
				else
				{
					intimacyEffectDic[item.Value.Type] = new List<ConfigPetIntimacyEffectVO>();
					intimacyEffectDic[item.Value.Type].Add(item.Value);
				}
			}
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		#region 

		/// <summary>
		/// This is a shared buffer that each getIntimacyEffectList call clears and refills, so a
		/// list returned earlier changes on the next call.
		/// </summary>
		private List<ConfigPetIntimacyEffectVO> intimacyEffectList = new List<ConfigPetIntimacyEffectVO>();
		/** 获取对应亲密度加成 */
		public List<ConfigPetIntimacyEffectVO> getIntimacyEffectList(int num)
		{
			bool isDefault = false;
			intimacyEffectList.Clear();
			foreach (var item in intimacyEffectDic)
			{
				isDefault = false;
				for (var i = 0; i < item.Value.Count; i++)
				{
					var temp = item.Value[i];
					// A row matches when num is greater than Start and lies within
					// Range[0]..Range[1] inclusive; a non-empty Range must therefore hold two
					// values. For example, with rows Start 0 Range [1,100] and Start 100 Range
					// [101,200], num 150 picks the second row.
					if (num > temp.Start && temp.Range.Count > 0 && num >= temp.Range[0] && num <= temp.Range[1])
					{
						intimacyEffectList.Add(temp);
						isDefault = true;
						break;
					}
				}
				//亲密度比该属性最小值还小时取第1个
				if (!isDefault && item.Value.Count > 0)
				{
					intimacyEffectList.Add(item.Value[0]);
				}
			}
			return intimacyEffectList;
		}

		/** 获取灵宠加成 */
		public double getPetAddAttriRangeMax(int petQuality, int type)
		{
			// An unknown quality gives 0, which selects each Type's fallback row.
			int num = ConfigPetIntimacyMgr.Ins.getUpperLimit(petQuality);//获取亲密度上限
			List<ConfigPetIntimacyEffectVO> list = getIntimacyEffectList(num);
			if (type <= 1)
			{
				// Example: with Range[1] 200, Start 100 and Coefficient 50, the result is
				// (200-100)/50*100 = 200. A type of 0 or 1 indexes the per-Type rows in group
				// order, and any larger type returns 0.
				return System.Math.Floor((double)((list[type].Range[1] - list[type].Start) / (list[type].Coefficient * 1f) * 100f));
			}
			else
			{
				return 0;
			}
		}
		#endregion
	}
}
