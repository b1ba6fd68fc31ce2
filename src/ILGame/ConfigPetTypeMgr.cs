/*
 * Loads ConfigPetType.bin into dic keyed by id, then analyse builds derived views: a sorted
 * display list, shown entries grouped by type, open-equip ids per type, and a lookup keyed by
 * enemyBaseId. The attribute and growth queries map a pet id to a former id through
 * ConfigEnemyBaseMgr and read the enemyBaseId lookup, so ConfigEnemyBaseMgr must be able to answer
 * both when load runs and when they are called. Getters return the derived collections themselves,
 * not copies; they stay empty until load runs, and Destroy clears only dic.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetTypeMgr : HotSingleton<ConfigPetTypeMgr>
	{
		private Dictionary<int, ConfigPetTypeVO> dic;
		private Dictionary<int, Dictionary<int, double>> petFightConfigData;
		/// <summary>
		/// Replaced by a fresh dictionary on every returnDicData call.
		/// </summary>
		private Dictionary<int, string> petDataAttriDic;
		/// <summary>
		/// Shown entries sorted by type, then type1, then id.
		/// </summary>
		private List<ConfigPetTypeVO> petMap = new List<ConfigPetTypeVO>();
		/// <summary>
		/// Shown entries grouped by type, each list ordered by descending petQuality and then
		/// ascending id.
		/// </summary>
		private Dictionary<int, List<ConfigPetTypeVO>> petTypeDataMap = new Dictionary<int, List<ConfigPetTypeVO>>();
		private List<int> petMapMainMenuList = new List<int>();
		
		/// <summary>
		/// Per type, ids of shown entries with isOpenEquip == 1.
		/// </summary>
		private Dictionary<int,List<int>> petOpenEquipList = new Dictionary<int, List<int>>();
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
		public void load()
		{
			Dictionary<int, ConfigPetTypeVO> dictionary = new Dictionary<int, ConfigPetTypeVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPetType.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record's int32 length prefix bounds a separate stream, so the outer
					// reader always resumes at the next prefix.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPetTypeVO configPetTypeVO = new ConfigPetTypeVO();
						configPetTypeVO.readFromBytes(binaryReader2);
						configPetTypeVO.parse();
						dictionary.Add(configPetTypeVO.id, configPetTypeVO);
					}
				}
			}
			// analyse rebuilds the views from dic, so the new table has to be assigned first.
			dic = dictionary;
			analyse();
		}
		public ConfigPetTypeVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
        #region temp

        /// <summary>
        /// Every entry, shown or not, keyed by enemyBaseId; when two share an enemyBaseId the one
        /// enumerated later wins.
        /// </summary>
        private Dictionary<int,ConfigPetTypeVO> petTypeVODic = new Dictionary<int, ConfigPetTypeVO>();
		
		private void analyse()
		{
			setPetTypeShiw();
		}
		public void complete()
		{
		}

        private void setPetTypeShiw()
        {
            petMap.Clear();
            petOpenEquipList.Clear();
            // petTypeDataMap is cleared here, so a second load does not append duplicates to its
            // lists.
            petTypeDataMap.Clear();
            petTypeVODic.Clear();
            foreach (var item in dic)
            {
                // Only shown entries enter the type groups, open-equip lists and petMap;
                // petTypeVODic below takes every entry.
                if (item.Value.isShow == 1)
                {
                    if (petTypeDataMap.ContainsKey(item.Value.type))
                    {
                        petTypeDataMap[item.Value.type].Add(item.Value);
                    }
                    else
                    {
                        petTypeDataMap[item.Value.type] = new List<ConfigPetTypeVO>();
                        petTypeDataMap[item.Value.type].Add(item.Value);
                    }
                    if (item.Value.isOpenEquip == 1)
                    {
                        if (petOpenEquipList.ContainsKey(item.Value.type))
                        {
                            petOpenEquipList[item.Value.type].Add(item.Value.id);
                        }
                        else
                        {
                            petOpenEquipList[item.Value.type] = new List<int>();
                            petOpenEquipList[item.Value.type].Add(item.Value.id);
                        }
                    }

                    petMap.Add(item.Value);
                }
                petTypeVODic[item.Value.enemyBaseId] = item.Value;
            }
            // Example: (type 2, type1 1, id 9), (type 1, type1 5, id 3) and (type 1, type1 5, id
            // 1) sort to ids 1, 3, 9.
            petMap.Sort((ConfigPetTypeVO a, ConfigPetTypeVO b) =>
            {
                if (a.type != b.type)
                {
                    return a.type - b.type;
                }
                else if (a.type1 != b.type1)
                {
                    return a.type1 - b.type1;
                }
                else
                {
                    return a.id - b.id;
                }
            });
            foreach (var item in petTypeDataMap)
            {
                // The comparator dereferences the configs ConfigEnemyBaseMgr.Ins.getCfgByFormerId
                // returns for both entries, so it must find one for every shown enemyBaseId when
                // load runs.
                item.Value.Sort((ConfigPetTypeVO a, ConfigPetTypeVO b) =>
                {
                    var petEnemyAVo = ConfigEnemyBaseMgr.Ins.getCfgByFormerId(a.enemyBaseId);
                    var petEnemyBVo = ConfigEnemyBaseMgr.Ins.getCfgByFormerId(b.enemyBaseId);
                    if (petEnemyAVo.petQuality == petEnemyBVo.petQuality)
                    {
                        return a.id - b.id;
                    }
                    else
                    {
                        return petEnemyBVo.petQuality - petEnemyAVo.petQuality;
                    }
                });
            }
        }

        public Dictionary<int, string> returnDicData(List<List<int>> data)
        {
            // Example: [[5, 10, 20], [7, 1, 3]] gives {5: "10-20", 7: "1-3"}; a repeated first
            // element keeps the later row.
            petDataAttriDic = new Dictionary<int, string>();
            for (int i = 0; i < data.Count; i++)
            {
                petDataAttriDic[data[i][0]] = data[i][1].ToString() + "-" + data[i][2].ToString();
            }
            return petDataAttriDic;
        }

        public int getPetTypeAttriNum(int petId, int blood, int attri, int transmigration = 0)
        {
            // petTypeVODic is keyed by enemyBaseId, so the pet id is first converted to its former
            // id.
            int petConfigId = ConfigEnemyBaseMgr.Ins.getEnemyBaseFormerId(petId);
            if (petTypeVODic.ContainsKey(petConfigId))
            {
                List<List<int>> returnData = null;
                // Blood 0 with transmigration 0 reads Initial, blood 0 with 1 reads transInitial,
                // blood 1 with 0 reads FullLevel; every other pair, such as 1 and 1, reads
                // transFullLevel.
                if (blood == 0 && transmigration == 0)
                {
                    returnData = petTypeVODic[petConfigId].Initial;
                }
                else if (blood == 0 && transmigration == 1)
                {
                    returnData = petTypeVODic[petConfigId].transInitial;
                }
                else if (blood == 1 && transmigration == 0)
                {
                    returnData = petTypeVODic[petConfigId].FullLevel;
                }
                else
                {
                    returnData = petTypeVODic[petConfigId].transFullLevel;
                }
                // Returns the third element of the first row whose first element is attri, or 0
                // when none matches or the pet is unknown.
                for (int i = 0; i < returnData.Count; i++)
                {
                    var single = returnData[i];
                    if (single.Count > 1 && single[0] == attri)
                    {
                        return single[2];
                    }
                }
            }
            return 0;
        }

        public double getPetTypeAttriFightNum(int petId, int transmigration = 0)
        {
            // Here petId goes straight to ConfigEnemyBaseMgr.getVO with no former-id conversion
            // and this table is not read; transmigration 0 gives tiptopRate, any other value
            // tiptopRate2.
            var enemyConfig = ConfigEnemyBaseMgr.Ins.getVO(petId);
            if (enemyConfig != null)
            {
                if (transmigration == 0)
                {
                    return enemyConfig.tiptopRate;
                }
                else
                {
                    return enemyConfig.tiptopRate2;
                }
            }

            return 0;
        }

        public double getGrowthRate(int petId, int attri, int transmigration = 0)
        {
            int petConfigId = ConfigEnemyBaseMgr.Ins.getEnemyBaseFormerId(petId);
            var petLevelOverANum = 139; //默认普级最大转为139级
            if (PetModel.Ins.IsMM(petId))
            {
                petLevelOverANum = 78;
            }
            else
            {
                petLevelOverANum = 139; //默认普级最大转为139级
            }

            if (petTypeVODic.ContainsKey(petConfigId))
            {
                var maxAttriNum = 0.0;
                var minAttriNum = 0.0;
                var petType = petTypeVODic[petConfigId];
                // Rows are read as [attri, min, max]; transmigration 0 reads GrowthSingleBorn, any
                // other value GrowthSingleReborn, and the first matching row wins. With no match
                // both bounds stay 0, giving 0.
                if (transmigration == 0)
                {
                    for (var i = 0; i < petType.GrowthSingleBorn.Count; i++)
                    {
                        var single = petType.GrowthSingleBorn[i];
                        if (single.Count > 2 && single[0] == attri)
                        {
                            minAttriNum = single[1];
                            maxAttriNum = single[2];
                            break;
                        }
                    }
                }
                else
                {
                    for (var i = 0; i < petType.GrowthSingleReborn.Count; i++)
                    {
                        var single = petType.GrowthSingleReborn[i];
                        if (single.Count > 2 && single[0] == attri)
                        {
                            minAttriNum = single[1];
                            maxAttriNum = single[2];
                            break;
                        }
                    }
                }

                // Example: min 100 and max 378 give 278 / 139 = 2.0, or 278 / 78 = 3.564 after
                // rounding to three decimals for an IsMM pet.
                return System.Math.Round((maxAttriNum - minAttriNum) / petLevelOverANum, 3);
            }
            else
            {
                return 0;
            }
        }
        
        public float getGrowthRate(int petId, int Transmigration)
        {
            int petConfigId = ConfigEnemyBaseMgr.Ins.getEnemyBaseFormerId(petId);

            if (petTypeVODic.ContainsKey(petConfigId))
            {
                // Transmigration 0 or below reads growthRate, 1 or above transGrowthRate; element
                // 1 of it is returned.
                if (Transmigration < 1)
                {
                    return petTypeVODic[petConfigId].growthRate[1];
                }
                else
                {
                    return petTypeVODic[petConfigId].transGrowthRate[1];
                }
            }
            else
            {
                return 0;
            }
        }

        public List<ConfigPetTypeVO> returnPetTypeMap()
        {
            // The live list is returned, so caller changes alter the cached view.
            return petMap;
        }

        public Dictionary<int,List<ConfigPetTypeVO>> returnPetTypeData()
        {
            return petTypeDataMap;
        }

        public List<ConfigPetTypeVO> returnPetList(int type)
        {
            // Null, not an empty list, when no shown entry has this type.
            if (petTypeDataMap.ContainsKey(type))
            {
                return petTypeDataMap[type];
            }
            return null;
        }
        
        

        public int getPetEquipUseFor1(int id)
        {
            // Returns type1 of the dic entry, or 0 for an unknown id.
            ConfigPetTypeVO vo = getVO(id);
            if (vo != null)
            {
                return vo.type1;
            }
            return 0;
        }

        public string getPetEquipPetNameList(int type,int equipUseFor1)
        {
            string ret = "";
            var vo = returnPetList(type);
            if (vo != null)
            {
                // Entries whose type1 equals equipUseFor1 are localized in the list's quality
                // order; each gets a trailing "、" unless it sits at the list's last index.
                for (int i = 0; i < vo.Count;)
                {
                    var subvo = vo[i];
                    if (subvo.type1 == equipUseFor1)
                    {
                        if (i != vo.Count - 1)
                        {
                            ret += $"{subvo.name.FormatStringByLangID()}、";
                        }
                        else
                        {
                            ret += $"{subvo.name.FormatStringByLangID()}";
                        }
                    }
                    i++;
                }
            }

            return ret;
        }

        public List<int> getNowRaceOpenPetEquipList(int id)
        {
            // id is a type key here; null when no shown entry of that type has isOpenEquip == 1.
            if (petOpenEquipList.ContainsKey(id))
            {
                return petOpenEquipList[id];
            } 
            return null;
        }

        public string getPetName(int id)
        {
            // Unknown ids give an empty string rather than null.
            if (dic.ContainsKey(id))
            {
                return dic[id].name.FormatStringByLangID();
            }
            else
            {
                return "";
            }
        }
        
        public string getPetName(List<int> ids)
        {
            string allNameStr = "";
            // Unknown ids are skipped and known names are localized and joined with commas, so a
            // list where only the first and third ids exist gives their two names separated by one
            // comma.
            for (int i = 0; i < ids.Count; i++)
            {
                if (dic.ContainsKey(ids[i]))
                {
                    if (allNameStr == "")
                    {
                        allNameStr += dic[ids[i]].name.FormatStringByLangID();
                    }
                    else
                    {
                        allNameStr += "," + dic[ids[i]].name.FormatStringByLangID();
                    }
                }
            }
            return allNameStr;
        }

        public int getPetExp(int id)
        {
            // collectUpExp of the entry, or 0 for an unknown id.
            if (dic.ContainsKey(id))
            {
                return dic[id].collectUpExp;
            }
            else
            {
                return 0;
            }
        }


        #endregion
	}
}
