/*
 * Loads the talent skill table keyed by ID and maps item ids back to skills. On its first call,
 * getSkillVo builds an index from the first number of each price_1 entry to the skill ID that owns
 * it, then looks the skill up through getVO. getSkillName turns a skill's name id into text
 * through FGUIUtils, and returns an empty string for an unknown id.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 基因刻印-制造技能表
/// </summary>

namespace ILGame
{
	public class ConfigPetTalentSkillMgr : HotSingleton<ConfigPetTalentSkillMgr>
	{
		Dictionary<int, ConfigPetTalentSkillVO> dic;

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
			Dictionary<int, ConfigPetTalentSkillVO> tmpDic = new Dictionary<int, ConfigPetTalentSkillVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetTalentSkill.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetTalentSkillVO vo = new ConfigPetTalentSkillVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetTalentSkillVO getVO(int key){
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
		/// Null until the first getSkillVo call. Later loads do not rebuild it.
		/// </summary>
		private Dictionary<int, int> itemIDDic = null;

		public ConfigPetTalentSkillVO getSkillVo(int itemId)
		{
			if (itemIDDic == null)
			{
				itemIDDic = new Dictionary<int, int>();
				foreach (var pair in dic)
				{
					ConfigPetTalentSkillVO val = pair.Value;
					for (int i = 0; i < val.price_1.Count; i++)
					{
						List<int> value = val.price_1[i];
						// Empty price entries are skipped, and only element 0 of an entry is used
						// as the item id.
						if (value.Count > 0)
						{
							// If two skills list the same item id, the skill enumerated last owns
							// it.
							itemIDDic[value[0]] = val.ID;
						}
					}
				}
			}

			if (itemIDDic.ContainsKey(itemId))
			{
				return getVO(itemIDDic[itemId]);
			}
			return null;
		}

		public string getSkillName(int skillId)
		{
			if (dic.ContainsKey(skillId))
			{
				return FGUIUtils.FormatStringByLangID(dic[skillId].name);
			}
			return "";
		}
	}
}
