/*
 * Loads the gene upgrade table keyed by id. On each load, it groups the rows into lists by
 * PetSpectrumID. getPetSpectrunUpVo finds the row in a group whose Grade to NestGrade range holds
 * a level. getNextPetSpectrunUpVo finds the row with the smallest Grade above the level. Both
 * return null for a group id that has no rows.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 基因表升级表
/// </summary>

namespace ILGame
{
	public class ConfigPetSpectrumUpMgr : HotSingleton<ConfigPetSpectrumUpMgr>
	{
		Dictionary<int, ConfigPetSpectrumUpVO> dic;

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
			Dictionary<int, ConfigPetSpectrumUpVO> tmpDic = new Dictionary<int, ConfigPetSpectrumUpVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetSpectrumUp.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetSpectrumUpVO vo = new ConfigPetSpectrumUpVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.id, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetSpectrumUpVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		Dictionary<int, List<ConfigPetSpectrumUpVO>> petSpectrumUpVoDic = new Dictionary<int, List<ConfigPetSpectrumUpVO>>();
		void analyse()
		{
			// Cleared first, so a reload rebuilds the groups instead of appending to the old
			// lists.
			petSpectrumUpVoDic.Clear();
			foreach (var pair in dic)
			{
				if (petSpectrumUpVoDic.ContainsKey(pair.Value.PetSpectrumID))
				{
					petSpectrumUpVoDic[pair.Value.PetSpectrumID].Add(pair.Value);
				}
				else
				{
					petSpectrumUpVoDic[pair.Value.PetSpectrumID] = new List<ConfigPetSpectrumUpVO>();
					petSpectrumUpVoDic[pair.Value.PetSpectrumID].Add(pair.Value);
				}
				
			}
		}

		/// <summary>
		/// 全部资源初始化成功后
		/// </summary>
		public void complete(){
		}

		public ConfigPetSpectrumUpVO getPetSpectrunUpVo(int configId, int level)
		{
			if (petSpectrumUpVoDic.ContainsKey(configId))
			{
				List<ConfigPetSpectrumUpVO> vo = petSpectrumUpVoDic[configId];
				for (int i = 0; i < vo.Count; ++i)
				{
					ConfigPetSpectrumUpVO val = vo[i];
					// Rows are tested in list order, which follows dictionary enumeration. The
					// range includes Grade and excludes NestGrade, so a row with Grade 10 and
					// NestGrade 20 matches levels 10 to 19.
					if (level >= val.Grade && level < val.NestGrade)
					{
						return val;
					}
					// A row with NestGrade -1 is returned as soon as the loop reaches it, without
					// checking Grade. It ends the search for any level that no earlier row
					// matched.
					if (val.NestGrade == -1)
					{
						return val;
					}
				}

			}
			return null;
		}

		public ConfigPetSpectrumUpVO getNextPetSpectrunUpVo(int configId, int level)
		{
			if (petSpectrumUpVoDic.ContainsKey(configId))
			{
				List<ConfigPetSpectrumUpVO> vo = petSpectrumUpVoDic[configId];
				// Returns the row with the lowest Grade above level, i.e. the tier that starts next.
				ConfigPetSpectrumUpVO next = null;
				for (int i = 0; i < vo.Count; ++i)
				{
					ConfigPetSpectrumUpVO val = vo[i];
					// When Grades are equal, the first row seen is kept. For Grades 1, 10 and 20
					// and level 10, the result is the Grade 20 row. When no Grade is above level,
					// the result is null.
					if (val.Grade > level && (next == null || val.Grade < next.Grade))
					{
						next = val;
					}
				}
				return next;
			}
			return null;
		}

	}
}
