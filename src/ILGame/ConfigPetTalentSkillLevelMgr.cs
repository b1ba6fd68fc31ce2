/*
 * Loads the talent skill level cost table keyed by ID and serves lookups either by ID or by skill
 * quality and level. getSkillLevelVO builds a two-level index from the dictionary on its first
 * call and reuses it afterwards, so rows from a later load are not indexed.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 基因刻印等级消耗
/// </summary>

namespace ILGame
{
	public class ConfigPetTalentSkillLevelMgr : HotSingleton<ConfigPetTalentSkillLevelMgr>
	{
		Dictionary<int, ConfigPetTalentSkillLevelVO> dic;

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
			Dictionary<int, ConfigPetTalentSkillLevelVO> tmpDic = new Dictionary<int, ConfigPetTalentSkillLevelVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTalentSkillLevel.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetTalentSkillLevelVO vo = new ConfigPetTalentSkillLevelVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetTalentSkillLevelVO getVO(int key){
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

		/// <summary>
		/// Null until the first getSkillLevelVO call. After that it maps skillQuality to level to
		/// row.
		/// </summary>
		Dictionary<int, Dictionary<int, ConfigPetTalentSkillLevelVO>> skillLevelVO = null;
		public ConfigPetTalentSkillLevelVO getSkillLevelVO(int skillQuality, int level)
		{
			if (skillLevelVO == null)
			{
				skillLevelVO = new Dictionary<int, Dictionary<int, ConfigPetTalentSkillLevelVO>>();
				foreach (var pair in dic)
				{
					if (!skillLevelVO.ContainsKey(pair.Value.skillQuality))
					{
						skillLevelVO[pair.Value.skillQuality] = new Dictionary<int, ConfigPetTalentSkillLevelVO>();
					}
					// If a quality and level pair repeats, the row enumerated last is kept.
					skillLevelVO[pair.Value.skillQuality][pair.Value.level] = pair.Value;
				}
			}
			// Returns null when either the quality or the level is not present.
			if (skillLevelVO.ContainsKey(skillQuality) && skillLevelVO[skillQuality].ContainsKey(level))
			{
				return skillLevelVO[skillQuality][level];
			}
			return null;
		}
	}
}
