/*
 * Loads the pet test table keyed by ID. It serves single rows through getVO and the whole table
 * through GetAllTab. GetAllTab hands out the internal dictionary itself, which is null before load
 * and is emptied by Destroy.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 宠物测评
/// </summary>

namespace ILGame
{
	public class ConfigPetTestMgr : HotSingleton<ConfigPetTestMgr>
	{
		Dictionary<int, ConfigPetTestVO> dic;

		public override void Destroy() {
			if (dic != null) {
				dic.Clear();
			}
		}

		protected override void Init() {
		}

		/// <summary>
		/// 初始化需要加载的资源
		/// </summary>
		public void load() {
			Dictionary<int, ConfigPetTestVO> tmpDic = new Dictionary<int, ConfigPetTestVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTest.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetTestVO vo = new ConfigPetTestVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetTestVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		void analyse(){
			
		}

		/// <summary>
		/// 全部资源初始化成功后
		/// </summary>
		public void complete(){

		}
		//全局表
		public Dictionary<int, ConfigPetTestVO> GetAllTab()
		{
			// load assigns a new dictionary, so after a reload, earlier callers still hold the
			// previous one.
			return dic;
		}
	}
}
