/*
 * Loads the talent skill attribute table keyed by ID. On first use, it indexes the rows by
 * skillId, then quality, then level. getDesc joins one attribute row with the matching row from
 * ConfigPetTalentSkillMgr. It scales each non-empty parameter through Calculate, wraps it in color
 * markup, and passes the passive and active parameter lists into texts formatted by language id.
 * The nested index is built once, and later loads do not rebuild it.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 刻印技能属性表
/// </summary>

namespace ILGame
{
	public class ConfigPetTalentSkillAttrMgr : HotSingleton<ConfigPetTalentSkillAttrMgr>
	{
		Dictionary<int, ConfigPetTalentSkillAttrVO> dic;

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
			Dictionary<int, ConfigPetTalentSkillAttrVO> tmpDic = new Dictionary<int, ConfigPetTalentSkillAttrVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTalentSkillAttr.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetTalentSkillAttrVO vo = new ConfigPetTalentSkillAttrVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetTalentSkillAttrVO getVO(int key){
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
		/// Stays null until the first call to getSkillAttrVO, getSkillAttrDic or getDesc, because
		/// all three go through setSkillAttrDic.
		/// </summary>
		private Dictionary<int, Dictionary<int, Dictionary<int, ConfigPetTalentSkillAttrVO>>> skillAttrDic = null;//技能Id ,品质 ，等级

		private void setSkillAttrDic()
		{
			// The index is built only once, so rows from a later load are not added to it.
			if (skillAttrDic == null)
			{
				skillAttrDic = new Dictionary<int, Dictionary<int, Dictionary<int, ConfigPetTalentSkillAttrVO>>>();
				foreach (var pair in dic)
				{
					if (!skillAttrDic.ContainsKey(pair.Value.skillId))
					{
						skillAttrDic[pair.Value.skillId] = new Dictionary<int, Dictionary<int, ConfigPetTalentSkillAttrVO>>();
					}

					if (!skillAttrDic[pair.Value.skillId].ContainsKey(pair.Value.quality))
					{
						skillAttrDic[pair.Value.skillId][pair.Value.quality] = new Dictionary<int, ConfigPetTalentSkillAttrVO>();
					}

					// If two rows share skillId, quality and level, the row enumerated later
					// overwrites the earlier one.
					skillAttrDic[pair.Value.skillId][pair.Value.quality][pair.Value.level] = pair.Value;
				}
			}
		}

		//技能
		public ConfigPetTalentSkillAttrVO getSkillAttrVO(int id, int quality, int level)
		{
			setSkillAttrDic();
			// All three keys must exist. Any missing key returns null instead of throwing.
			if (skillAttrDic.ContainsKey(id) && skillAttrDic[id].ContainsKey(quality) && skillAttrDic[id][quality].ContainsKey(level))
			{
				return skillAttrDic[id][quality][level];
			}
			return null;
		}

		//技能
		public Dictionary<int, Dictionary<int, ConfigPetTalentSkillAttrVO>> getSkillAttrDic(int skillId)
		{
			setSkillAttrDic();
			if (skillAttrDic.ContainsKey(skillId))
			{
				// Returns the inner quality-to-level map itself, so a caller that changes it
				// alters the shared index.
				return skillAttrDic[skillId];
			}
			return null;
		}
		/// <summary>
		/// Buffers reused by getDesc and cleared at the start of each call, so they hold only the
		/// parameters of the latest call.
		/// </summary>
		List<string> parameterStrActiveList = new List<string>();
		List<string> parameterStrPassiveList = new List<string>();

		public string getDesc(int id, int quality, int level)
		{
			ConfigPetTalentSkillAttrVO vo = getSkillAttrVO(id, quality, level);
			// When vo is found, skillVo.readType is read for every parameter, so a skill row with
			// the same id must also exist.
			ConfigPetTalentSkillVO skillVo = HotSingleton<ConfigPetTalentSkillMgr>.Ins.getVO(id);
			string str = "";
			parameterStrPassiveList.Clear();
			parameterStrActiveList.Clear();
			if (vo != null)
			{
				// Passive parameters come from slots 0 to 4 in order. Empty slots are skipped, so
				// later values move down into lower format positions; if only slots 0 and 2 are
				// set, slot 2 fills position 1.
				if (!string.IsNullOrEmpty(vo.parametersForFrontend0))
				{
					parameterStrPassiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.parametersForFrontend0, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.parametersForFrontend1))
				{
					parameterStrPassiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.parametersForFrontend1, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.parametersForFrontend2))
				{
					parameterStrPassiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.parametersForFrontend2, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.parametersForFrontend3))
				{
					parameterStrPassiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.parametersForFrontend3, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.parametersForFrontend4))
				{
					parameterStrPassiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.parametersForFrontend4, vo.quality, vo.level, skillVo.readType)));
				}
				// Active parameters go into their own list, with up to four entries, formatted the
				// same way.
				if (!string.IsNullOrEmpty(vo.activeParametersForFrontend0))
				{
					parameterStrActiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.activeParametersForFrontend0, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.activeParametersForFrontend1))
				{
					parameterStrActiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.activeParametersForFrontend1, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.activeParametersForFrontend2))
				{
					parameterStrActiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.activeParametersForFrontend2, vo.quality, vo.level, skillVo.readType)));
				}
				if (!string.IsNullOrEmpty(vo.activeParametersForFrontend3))
				{
					parameterStrActiveList.Add(string.Format("[color=#BF5500]{0}[/color]", Calculate(vo.activeParametersForFrontend3, vo.quality, vo.level, skillVo.readType)));
				}
			}
			if (skillVo != null)
			{
				// A text id of 0 means no active text, and then the active icon is left out as
				// well.
				if (skillVo.activeText != 0)
				{
					str += "<img src='ui://UI_LanguageResources/petr_xtb_009' width='35' height='18'/> ";
					// This test uses the quality argument, not vo.quality. At 5 or above, the Max
					// text id is used.
					if (quality >= 5)
					{
						str += FGUIUtils.FormatStringByLangID(skillVo.activeTextMax, parameterStrActiveList.ToArray());
					}
					else
					{
						str += FGUIUtils.FormatStringByLangID(skillVo.activeText, parameterStrActiveList.ToArray());
					}
				}
				// The passive part is put on a new line only when an active part was written
				// before it.
				if (skillVo.text != 0)
				{
					if (str != "")
					{
						str += "\n";
					}
					str += "<img src='ui://UI_LanguageResources/petr_xtb_011' width='35' height='18'/> ";
					if (quality >= 5)
					{
						str += FGUIUtils.FormatStringByLangID(skillVo.textMax, parameterStrPassiveList.ToArray());
					}
					else
					{
						str += FGUIUtils.FormatStringByLangID(skillVo.text, parameterStrPassiveList.ToArray());
					}
				}
			}
			// The result is an empty string when skillVo is missing or both of its text ids are 0.
			return str;
		}

		/// <summary>
		/// Returns configValue unchanged when readType is 1 or the number does not parse. Otherwise
		/// it multiplies the value by a grade factor and a level factor, floors it to two decimals,
		/// and formats it with two decimals. For example, "10" at grade 1 and level 1 gives 1000 ×
		/// 0.65 × 0.5 = 325, which becomes "3.25".
		/// </summary>
		public string Calculate(string configValue, int grade, int level, int readType)
		{
			//基础属性 * 颜色 * 等级
			if (readType == 1)
			{
				return configValue;
			}
			// A trailing # marks a percentage. It is removed before parsing and replaced by % in
			// the output.
			bool isPercent = configValue.EndsWith("#");
			double baseValue;

			// TryParse uses the current culture, so the decimal separator it expects depends on
			// that culture.
			if (!double.TryParse(isPercent ? configValue.Substring(0, configValue.Length - 1) : configValue, out baseValue))
			{
				return configValue;
			}

			// Grades 1 to 5 map to 0.65, 0.75, 0.85, 1.0 and 1.2. Any other grade keeps 1.0.
			double colorMultiplier = 1.0;
			if (grade == 1)
			{
				colorMultiplier = 0.65;
			}
			else if (grade == 2)
			{
				colorMultiplier = 0.75;
			}
			else if (grade == 3)
			{
				colorMultiplier = 0.85;
			}
			else if (grade == 4)
			{
				colorMultiplier = 1.0;
			}
			else if (grade == 5)
			{
				colorMultiplier = 1.2;
			}

			// Level 1 gives 0.5 and level 10 gives 1.0. Other levels follow 0.5 + (level − 1) /
			// 18, so level 4 gives about 0.6667. Levels above 10 keep rising past 1.0, and levels
			// of 0 or below give less than 0.5.
			double levelMultiplier = 1.0;
			// 计算等级系数
			if (level == 1)
			{
				levelMultiplier = 0.5;
			}
			else if (level == 10)
			{
				levelMultiplier = 1.0;
			}
			else
			{
				levelMultiplier = 0.5 + (0.5 / 9) * (level - 1);
			}

			// The floor cuts the value down instead of rounding it. For "12.345#" at grade 4 and
			// level 10, 1234.5 floors to 1234, giving "12.34%".
			double scaledValue = System.Math.Floor((baseValue * 100f) * colorMultiplier * levelMultiplier) / 100f;

			if (isPercent)
			{
				return scaledValue.ToString("F2") + "%";
			}

			return scaledValue.ToString("F2");
		}


	}
}
