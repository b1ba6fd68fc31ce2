/*
 * Loads the pet skill table keyed by ID. Right after each load, it builds a filtered list of rows
 * meant for shop display. Because load calls analyse last, the list matches the most recent load.
 * getShopShowPetSkill returns that list object itself.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

/// <summary>
/// gen by tools
/// 宠物技能数据
/// </summary>

namespace ILGame
{
	public class ConfigPetSkillMgr : HotSingleton<ConfigPetSkillMgr>
	{
		Dictionary<int, ConfigPetSkillVO> dic;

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
			Dictionary<int, ConfigPetSkillVO> tmpDic = new Dictionary<int, ConfigPetSkillVO>();

			using(BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetSkill.bin", true))))
			{
				int len = br.ReadInt32();

				for(int i = 0; i < len; i ++)
				{
					int vlen = br.ReadInt32();

					using(BinaryReader vbr = new BinaryReader(new MemoryStream(br.ReadBytes(vlen))))
					{
						ConfigPetSkillVO vo = new ConfigPetSkillVO();
						vo.readFromBytes(vbr);
						vo.parse();

						tmpDic.Add(vo.ID, vo);
					}
				}
			}

			dic = tmpDic;

			analyse();
		}

		public ConfigPetSkillVO getVO(int key){
			if(dic.ContainsKey(key)){
				return dic[key];
			}
			return null;
		}

		public void complete(){

		}

		private List<ConfigPetSkillVO> shopShowPetSkillData = new List<ConfigPetSkillVO>();
		void analyse()
		{
			setShopShowPetSkill();
		}
		//属性列表
		private void setShopShowPetSkill()
		{
			// Clearing first stops a second load from appending rows a second time.
			shopShowPetSkillData.Clear();
			foreach(KeyValuePair<int,ConfigPetSkillVO> pair in dic)
			{
				//查找是否有 条件限制
				if (pair.Value.isShow && pair.Value.petSkillClass == 0 && pair.Value.limitTag.Count <= 0)
				{
					shopShowPetSkillData.Add(pair.Value);
				}

			}
		}
		//常规技能列表
		public List<ConfigPetSkillVO> getShopShowPetSkill()
		{
			// Callers share this list, so changing it changes what later callers see until the
			// next load rebuilds it.
			return shopShowPetSkillData;
		}

	}
}
