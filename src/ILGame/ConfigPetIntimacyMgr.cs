/*
 * Loads the pet intimacy table into a dictionary keyed by ID and answers per-quality questions by
 * using the pet quality directly as that ID. load() must run before any lookup.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetIntimacyMgr : HotSingleton<ConfigPetIntimacyMgr>
	{
		/** 灵宠亲密度配置字典 */
		private Dictionary<int, ConfigPetIntimacyVO> dic;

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
			Dictionary<int, ConfigPetIntimacyVO> d = new Dictionary<int, ConfigPetIntimacyVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetIntimacy.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetIntimacyVO vo = new ConfigPetIntimacyVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// A repeated ID makes Add throw, which ends the load before dic is
						// replaced.
						d.Add(vo.ID,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetIntimacyVO getVO(int key)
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

		#region 

		/** 获取亲密度上限值 */
		public int getUpperLimit(int petQuality)
		{
			if (dic.ContainsKey(petQuality))
			{
				// The pet quality is used directly as the row ID, so the table needs one row for
				// each quality.
				return dic[petQuality].Upperlimit;
			}
			// An unknown quality gives 0, which ConfigPetIntimacyEffectMgr then treats as the
			// intimacy value when choosing effect rows.
			return 0;
		}

		/** 根据品质获取道具 */
		public List<int> getItemID(int petQuality)
		{
			if (dic.ContainsKey(petQuality))
			{
				return dic[petQuality].ItemID;
			}
			// Unlike getUpperLimit, an unknown quality here yields null, and a found row's ItemID
			// list is returned as stored.
			return null;
		}
		#endregion
	}
}
