/*
 * Loads the mount rows from a length-prefixed binary file into a dictionary keyed by id, then
 * indexes them by model id. load() swaps in the new table only after every row parses, and
 * analyse() then rebuilds the model index from it. getVO and getPetmodelId read the id table,
 * while getPetModelDic reads the model index.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	/// <summary>
	/// Mount table, with a secondary index by petmodelId.
	/// </summary>
	public class ConfigPetRideMgr : HotSingleton<ConfigPetRideMgr> 
	{
		/** 灵宠坐骑配置字典 */
		private Dictionary<int, ConfigPetRideVO> dic;

		public override void Destroy()
		{
			if (dic != null)
			{
				// Only the id table is cleared here, so the model index keeps its rows until the
				// next load.
				dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetRideVO> d = new Dictionary<int, ConfigPetRideVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetRide.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					// Each row is parsed from its own reader over exactly byteLen bytes, so a
					// short row cannot overrun the next.
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetRideVO vo = new ConfigPetRideVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// Add throws on a duplicate id, which aborts the load before dic is
						// replaced.
						d.Add(vo.id,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetRideVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		private Dictionary<int, ConfigPetRideVO> petModelDic = new Dictionary<int, ConfigPetRideVO>();
		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
			setPetModelDic();
		}

		/** 解析后的数据处理 */
		public void complete()
		{

		}

		/** 位置数据组装 */
		private void setPetModelDic()
		{
			// If several rows share a petmodelId, the last one enumerated wins.
			petModelDic.Clear();
			foreach (var item in dic)
			{
				petModelDic[item.Value.petmodelId] = item.Value;
			}
		}

		/** 通过位置id获取配置 */
		public ConfigPetRideVO getPetModelDic(int key)
		{
			if(petModelDic.ContainsKey(key)){
				return petModelDic[key];
			}
			return null;
		}

		/** 获取模型ID */
		public int getPetmodelId(int id)
		{
			if (dic.ContainsKey(id))
			{
				return dic[id].petmodelId;
			}
			// 0 stands for an unknown id.
			return 0;
		}
	}
}
