/*
 * Loads the pet fetter table into a dictionary keyed by id, then copies every row into a flat list
 * that getData returns.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetFetterMgr : HotSingleton<ConfigPetFetterMgr> 
	{
		/** 灵宠羁绊配置字典 */
		private Dictionary<int, ConfigPetFetterVO> dic;

		public override void Destroy()
		{
			if (dic != null)
			{
				// Only dic is emptied here; the flat list keeps its rows until the next load().
				dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		/** 读取配置文件 */
		public void load()
		{
			Dictionary<int, ConfigPetFetterVO> d = new Dictionary<int, ConfigPetFetterVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetFetter.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetFetterVO vo = new ConfigPetFetterVO();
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
		public ConfigPetFetterVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
			// The list is cleared first so that a repeated load() does not duplicate rows; its
			// order follows dictionary enumeration.
			petFetterVoDic.Clear();
			foreach (var item in dic)
			{
				petFetterVoDic.Add(item.Value);
			}
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}

		private List<ConfigPetFetterVO> petFetterVoDic = new List<ConfigPetFetterVO>();
		/** 获取全部羁绊配置 */
		public List<ConfigPetFetterVO> getData()
		{
			// The internal list itself is returned, so any change a caller makes is seen by later
			// callers.
			return petFetterVoDic;
		}
	}
}
