/*
 * Loads one binary config table into a dictionary keyed by row id and answers id lookups. load
 * must run before getVO, because the dictionary is null until then. analyse and complete do
 * nothing in this class.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 试玩刻印消耗
/// </summary>

namespace ILGame
{
	public class ConfigPetRunesCostMgr : HotSingleton<ConfigPetRunesCostMgr>
	{
		Dictionary<int, ConfigPetRunesCostVO> dic;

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
			Dictionary<int, ConfigPetRunesCostVO> tmpDic = new Dictionary<int, ConfigPetRunesCostVO>();

			// The data starts with an Int32 row count. Each row follows as an Int32 byte length
			// and then that many bytes, which hold one record and are read through their own
			// reader.
			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetRunesCost.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetRunesCostVO vo = new ConfigPetRunesCostVO();
						vo.readFromBytes(vbr);
						vo.parse();

						// Add throws on a repeated id, so a table with a duplicate id stops the
						// load before dic is replaced.
						tmpDic.Add(vo.id, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetRunesCostVO getVO(int key){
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
	}
}
