/*
 * Loads the gene table keyed by id. At the end of each load, it copies all rows into a list sorted
 * by ascending id. getPetSpectrumVo returns that list object itself, so all callers share it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 基因表
/// </summary>

namespace ILGame
{
	public class ConfigPetSpectrumMgr : HotSingleton<ConfigPetSpectrumMgr>
	{
		Dictionary<int, ConfigPetSpectrumVO> dic;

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
			Dictionary<int, ConfigPetSpectrumVO> tmpDic = new Dictionary<int, ConfigPetSpectrumVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetSpectrum.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetSpectrumVO vo = new ConfigPetSpectrumVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.id, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetSpectrumVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		List<ConfigPetSpectrumVO> petSpectrumVo = new List<ConfigPetSpectrumVO>();

		void analyse()
		{
			// Cleared first, so a reload does not duplicate rows.
			petSpectrumVo.Clear();
			foreach (var pair in dic)
			{
				petSpectrumVo.Add(pair.Value);
			}
			// The comparison subtracts ids. For ids 3 and 7 it returns -4, which puts 3 first.
			petSpectrumVo.Sort((a,b) => { return a.id - b.id; });
		}

		public void complete()
		{
		}

		public List<ConfigPetSpectrumVO> getPetSpectrumVo()
		{
			return petSpectrumVo;
		}
	}
}
