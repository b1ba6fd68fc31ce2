/*
 * Loads the pet replacement table into a dictionary keyed by id and filters it on request into the
 * shown regular rows or the shown limited-time rows.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPetReplacementMgr : HotSingleton<ConfigPetReplacementMgr> 
	{
		/** 灵宠置换配置字典 */
		private Dictionary<int, ConfigPetReplacementVO> dic;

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
			Dictionary<int, ConfigPetReplacementVO> d = new Dictionary<int, ConfigPetReplacementVO>();
			using (BinaryReader bin = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetReplacement.bin", true))))
			{
				int n = bin.ReadInt32();
				for (var i = 0; i < n; i++)
				{
					int byteLen = bin.ReadInt32();
					using (BinaryReader bin1 = new BinaryReader(new MemoryStream(bin.ReadBytes(byteLen))))
					{
						ConfigPetReplacementVO vo = new ConfigPetReplacementVO();
						vo.readFromBytes(bin1);
						vo.parse();
						// A repeated id makes Add throw, so the load stops and dic keeps its
						// earlier contents.
						d.Add(vo.id,vo);
					}
				}
				
			}
			dic = d;
			analyse();
		}

		/** 取得key对应的VO数据, 没有数据的时候返回null */
		public ConfigPetReplacementVO getVO(int key)
		{
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}


		/// <summary>
		/// 获取灵宠置换表显示列表
		/// </summary>
		/// <param name="type">type=1 为下界灵兽置换，type=2 为限时下界置换</param>
		/// <returns></returns>
		public List<ConfigPetReplacementVO> getList(int type = 1)
		{
			List<ConfigPetReplacementVO> list = null;
			// Only 1 selects non-limited rows; any other value, not just 2, selects limited ones.
			// Both filters also require isShow.
			if (type == 1)
			{
				// Each call copies dic.Values into a new list, so callers own the result; row
				// order follows dictionary enumeration.
				list = new List<ConfigPetReplacementVO>(dic.Values).FindAll(a => (a.isShow && !a.isLimited));
			}
			else
			{
				list = new List<ConfigPetReplacementVO>(dic.Values).FindAll(a => (a.isShow && a.isLimited));
			}
			return list;
		}

		/*****以下解析函数 由编辑器生成****/
		private void analyse()
		{
			
		}

		/** 解析后的数据处理 */
		public void complete()
		{
		}
	}
}
