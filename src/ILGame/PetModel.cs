/*
 * Keeps the client-side copy of the player's pets and answers the pet UI's questions from it.
 * Server acknowledgements come in through setData, setPetWarehouseData, removePet and the ride,
 * tour, atlas and personality handlers; these merge into the bag and warehouse dictionaries keyed
 * by pet Id and raise game events so views can refresh. Query methods scan those dictionaries into
 * shared list fields that are cleared and refilled on every call, so a returned list is only valid
 * until the next call that refills it. Combat power is read straight from combat-power attribute
 * keys. Growth is derived as attribute gain per level above 1, and the rune tables are grouped
 * once during Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using Zero;
using BrinoVex;
using ProtoVO;

namespace ILGame
{
	/// <summary>
	/// 宠物系统数据类
	/// </summary>
	internal class PetModel : HotSingleton<PetModel>
	{
		#region 各类集合
		/// <summary>
		/// Bag pets keyed by pet Id; the source that every bag query and list builder scans.
		/// </summary>
		private Dictionary<int, PetData> mData;  //宠物数据Map
		/// <summary>
		/// Reused buffer that getPetListData refills and sorts; getPetListIndex and
		/// getPetListIndexEnemyBaseId search its last contents.
		/// </summary>
		private List<PetData> petListData;
		/// <summary>
		/// Last full bag acknowledgement; isPetBagFull reads BagSize from it.
		/// </summary>
		private AckUpdatePet ackUpdate; //宠物基本信息
		/// <summary>
		/// Warehouse pets keyed by pet Id, kept apart from the bag dictionary.
		/// </summary>
		private Dictionary<int, PetData> mWarehouseData;  //宠物数据Map
		private List<PetData> petWarehouseListData;
		private AckUpdatePetHouse ackUpdatePetHouse; //宠物仓库基本信息
		/// <summary>
		/// Ride config ids the player has unlocked, replaced as a whole by setPetRideList.
		/// </summary>
		private List<int> petRideList;  //宠物骑乘列表
		// 变身 MM
		private List<PetData> mmList;
		/// <summary>
		/// Tour state per pet as last sent by the server; GetAllTourMMs matches it against mmList.
		/// </summary>
		private List<PBPetTourInfo> petTourInfos;
		private List<PetData> tourMMs;
		/// <summary>
		/// Ride config id mapped to the AttrValue that came with it in the same ride
		/// acknowledgement.
		/// </summary>
		private Dictionary<int, int> petRideTimeDic;  //宠物骑乘时间数据
		/// <summary>
		/// Server time stamped when the ride data in petRideTimeDic was received.
		/// </summary>
		public int getPetRideTime = 0;   //获取服务器骑乘时间数据
		#endregion

		/// <summary>
		/// 宠物自爆所需的集合数据
		/// </summary>
		private List<PetData> petSuicideData;
		/// <summary>
		/// Buffer refilled by getPetRebirthData.
		/// </summary>
		private List<PetData> petRebirthData;
		/// <summary>
		/// Buffer refilled by getSuicideUsableMMListData.
		/// </summary>
		private List<PetData> petSuicideMMListData;

		/// <summary>
		/// 宠物属性转换所需的集合数据
		/// </summary>
		private List<PetData> petAttrModifyData;

		/// <summary>
		/// 宠物装备属性属性数据
		/// </summary>
		private Dictionary<int, int> petEquipAttri;


		/// <summary>
		/// 宠物图集已完成的数量成就
		/// </summary>
		private List<int> petAtlasNumAchievements = null;
		/// <summary>
		/// 宠物图集已激活的列表
		/// </summary>
		private List<int> petAtlasLights = null;
		/// <summary>
		/// 宠物图集稀有度进度数据（AttrKey - 稀有度， AttrValue - 进度）
		/// </summary>
		private Dictionary<int, int> petAtlasRareProgress = null;

		/// <summary>
		/// Shared output buffer for both GetPetList overloads and GetPetListIsPetType, so a list
		/// from one call is overwritten by the next.
		/// </summary>
		private List<PetData> m_petTempDatas = new List<PetData>();

		/// <summary>
		/// Exposes the live list, not a copy; it is emptied on the next setPetRideList.
		/// </summary>
		public List<int> PetRideList
		{
			get
			{
				return petRideList;
			}
		}
		public Dictionary<int, int> PetRideTimeDic
		{
			get
			{
				return petRideTimeDic;
			}
		}

		/// <summary>
		/// All three atlas properties stay null until the first getPetCollectNumInfo call creates
		/// their collections.
		/// </summary>
		public List<int> PetAtlasNumAchievements => petAtlasNumAchievements;

		public List<int> PetAtlasLights => petAtlasLights;

		public Dictionary<int, int> PetAtlasRareProgress => petAtlasRareProgress;

		public bool IsRided { get; set; }

		/// <summary>
		/// Creates every collection before first use; mmList, the atlas collections and the unlock
		/// buffers are created lazily elsewhere, which is why Destroy clears them with null checks.
		/// </summary>
		protected override void Init()
		{
			this.mData = new Dictionary<int, PetData>();
			this.petListData = new List<PetData>();
			this.ackUpdate = new AckUpdatePet();
			this.mWarehouseData = new Dictionary<int, PetData>();
			this.petWarehouseListData = new List<PetData>();
			this.ackUpdatePetHouse = new AckUpdatePetHouse();
			this.petRideList = new List<int>();
			this.petTourInfos = new List<PBPetTourInfo>();
			this.tourMMs = new List<PetData>();
			this.petSuicideData = new List<PetData>();
			this.petSuicideMMListData = new List<PetData>();
			this.petAttrModifyData = new List<PetData>();
			this.petRebirthData = new List<PetData>();
			this.petEquipAttri = new Dictionary<int, int>();
			this.petRideTimeDic = new Dictionary<int, int>();
			// Builds the rune description table now so getUIRuneDatas and AttrisCatoryKeys can use
			// it without a null check.
			this.InitAttrisRunes();
		}
	

		/// <summary>
		/// 执行销毁
		/// </summary>
		public override void Destroy()
		{
			// Empties the collections rather than dropping them, so the singleton can be refilled
			// by later server messages.
			mData.Clear();
			petListData.Clear();
			// The two ack references become null and stay so until setData or setPetWarehouseData
			// stores a new one.
			ackUpdate = null;
			mWarehouseData.Clear();
			petWarehouseListData.Clear();
			ackUpdatePetHouse = null;
			petRideList.Clear();
			mmList?.Clear();
			petTourInfos?.Clear();
			tourMMs?.Clear();
			petRideTimeDic.Clear();
			petAtlasNumAchievements?.Clear();
			petAtlasLights?.Clear();
			petAtlasRareProgress?.Clear();
		}
		
		/// <summary>
		/// 设置宠物骑乘词条列表
		/// </summary>
		public void setPetRideList(AckUpdatePetRidePaper petRide)
		{
			// A ride update replaces the whole state, so ids missing from the message are dropped.
			petRideList.Clear();
			petRideTimeDic.Clear();
			// Records when these ride values arrived so they can be related to later server time.
			getPetRideTime = ZeroTimerManager.Ins.ServerTime;
			for (int i = 0; i < petRide.RidePapers.Count; i++)
			{
				petRideList.Add(petRide.RidePapers[i].AttrKey);
				// Indexer assignment: if an AttrKey repeats in the message, the later value wins
				// while the id appears twice in petRideList.
				petRideTimeDic[petRide.RidePapers[i].AttrKey] = petRide.RidePapers[i].AttrValue;
			}
		}

		/// <summary>
		/// 更新宠物骑乘星级倒计时
		/// </summary>
		/// <returns></returns>
		public int getPetRideRemainTime(int id)
		{
			// Returns the stored value unchanged, or 0 for an id that was not in the last ride
			// update.
			if (petRideTimeDic.ContainsKey(id))
			{
				return petRideTimeDic[id];
			}
			return 0;
		}

		/// <summary>
		/// 根据宠物的model  判断是否可以骑乘
		/// </summary>
		public bool getPetRideMessage(int petModelId)
		{
			// Maps the pet model to its ride config entry; the pet counts as rideable only when
			// that entry's id is in the unlocked ride list.
			ConfigPetRideVO configPetVO = ConfigPetRideMgr.Ins.getPetModelDic(petModelId);
			if (configPetVO != null)
			{
				for (int i = 0; i < petRideList.Count; i++)
				{
					if (configPetVO.id == petRideList[i])
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 判断该宠物是否可以骑乘 且该坐骑
		/// </summary>
		/// <param name="petModelId"></param>
		/// <param name="playerModelId"></param>
		/// <returns></returns>
		public bool getPetRideConfigMessage(int petModelId, int playerModelId )
		{
			// Needs both a ride config for the pet model and a nonzero ride model id for this
			// player model and pet model pair; unlike getPetRideMessage it does not check the
			// unlocked list.
			if (ConfigPetRideMgr.Ins.getPetModelDic(petModelId) != null && ConfigMountMgr.Ins.getUsebleMountModelDicRideModelId(playerModelId, petModelId) != 0 )
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Single PetSendData instance reused on each call, so the returned JSON string is the only
		/// stable result.
		/// </summary>
		PetSendData setSendPetData;
		public string SetSendPetData(PetData data)
		{
			if(setSendPetData!=null)
			{
				setSendPetData.setPetData(data);
			}else
			{
				setSendPetData = new PetSendData();
				setSendPetData.setPetData(data);
			}
			return JsonMapper.ToJson(setSendPetData);
		}

		/// <summary>
		/// 获取宠物实际的显示传参参数（一般就是显示的miniModelId 如果皮肤不为0 则 = 皮肤id）
		/// </summary>
		public uint getPetShowModelId(PetData data)
		{
			// A worn display skin takes priority; with WearSkinShow 0 the enemy base config's
			// petSkin is used.
			if (data.WearSkinShow != 0)
			{
				return (uint)data.WearSkinShow;
			}
			return (uint)ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petSkin;
		}

		/// <summary>
		/// 设置宠物数据
		/// </summary>
		public void setData(AckUpdatePet data)
		{
			// Pets missing from data.PetList are kept; removePet is the only way bag entries are
			// removed.
			ackUpdate = data;
			if (data.PetList != null)
			{
				for (int i = 0; i < data.PetList.Count; i++)
				{
					UpdatePetData(data.PetList[i]);
				}
			}
			// The event fires after every merge, even when PetList is null, so listeners refresh
			// either way.
			EventID.PetDataUpdate.gameEventNotifyAll();
			HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(SpriteGuideType.PetLevel);
		}

		/// <summary>
		/// 拿出基础数据
		/// </summary>
		/// <returns></returns>
		public AckUpdatePet returnAckUpDate()
		{
			return ackUpdate;
		}

		/// <summary>
		/// 更新宠物数据
		/// </summary>
		private void UpdatePetData(PBPet pet)
		{
			// Updates an existing PetData in place, so references held by views stay valid and see
			// the new values.
			if (mData.ContainsKey(pet.Id))
			{
				mData[pet.Id].setPetData(pet);
			}
			else
			{
				PetData petData = new PetData();
				petData.setPetData(pet);
				mData[pet.Id] = petData;
			}
		}

		/// <summary>
		/// 更新宠物的上阵状态
		/// </summary>
		/// <param name="petId"></param>
		/// <param name="status">0-未上阵，1-上阵，2-骑乘</param>
		public void UpdateBattlePetStatus(int petId, int status)
		{
			// Unknown pet ids are ignored silently.
			if (mData.ContainsKey(petId))
			{
				mData[petId].UpdateStatus(status);
			}
		}

		/// <summary>
		/// 更新出阵宠物血量
		/// </summary>
		public void UpdateBattlePetHp(int petId, int hp)
		{
			// Only the pet whose Status equals PetStatus.Use gets the new value; updates for other
			// pets are dropped.
			if (mData.ContainsKey(petId) && mData[petId].Status == (int)PetStatus.Use)
			{
				mData[petId].UpdateAttr(ConfigDefinitionVO.hp, hp);
			}
		}

		/// <summary>
		/// 更新宠物的上阵血量
		/// </summary>
		public void UpdateBattlePetMaxHp(int petId, int maxHp)
		{
			if (mData.ContainsKey(petId) && mData[petId].Status == (int)PetStatus.Use)
			{
				mData[petId].UpdateAttr(ConfigDefinitionVO.maxHp, maxHp);
			}
		}

		/// <summary>
		/// 获取宠物数据Map
		/// </summary>
		public Dictionary<int, PetData> getData()
		{
			return mData;
		}
		 
		/// <summary>
		/// 获取植物类型，去除重复List
		/// </summary>
		/// <returns></returns>
		public List<ConfigPetTypeVO> getConfigPetTypeVOList()
		{
			// Dictionary keys deduplicate by EnemyBaseId; each distinct base id is then mapped to
			// its pet type entry, and entries with no type config are skipped.
			Dictionary<int ,int > typeByEnemyBaseIdDic = new Dictionary<int, int>();

			var iter_mData = mData.GetEnumerator();

			while (iter_mData.MoveNext())
			{
				typeByEnemyBaseIdDic[iter_mData.Current.Value.EnemyBaseId] = 0;
			}
			var iter = typeByEnemyBaseIdDic.GetEnumerator();
			List<ConfigPetTypeVO> configPetTypeVOList = new List<ConfigPetTypeVO>();
			while (iter.MoveNext())
			{
				ConfigPetTypeVO typeVo = ConfigPetTypeMgr.Ins.getVO(ConfigEnemyBaseMgr.Ins.getVO(iter.Current.Key).PetType);
				if (typeVo != null)
				{
					configPetTypeVOList.Add(typeVo);
				}
			}
			return configPetTypeVOList;
		}

		/// <summary>
		/// 获取宠物数据List
		/// </summary>
		public List<PetData> getPetListData()
		{
			// Rebuilt from mData on every call, so the order comes from this sort and not from an
			// earlier call.
			petListData.Clear();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				petListData.Add(iter.Current.Value);
			}

			//排序（出阵的排第一，骑乘的排第二）
			petListData.Sort(delegate(PetData a, PetData b)
			{
				// A pet in Use sorts ahead of every other pet, and two Use pets compare equal.
				if (a.Status == (int) PetStatus.Use)
				{
					return b.Status == (int) PetStatus.Use ? 0 : -1;
				}
				if (b.Status == (int) PetStatus.Use)
				{
					return 1;
				}
				// Other pets are ordered by Status descending; for example Status 2 sorts before
				// Status 0.
				return -a.Status.CompareTo(b.Status);
			});
			return petListData;
		}

		/// <summary>
		/// 获得PetList排序后的列表
		/// </summary>
		/// <returns></returns>
		public List<PetData> getPetListDataSortByLevel()
		{
			// Copies the list so sorting by level leaves the shared petListData order alone.
			List<PetData> newPetListData = new List<PetData>(getPetListData());
			newPetListData.Sort(delegate(PetData a, PetData b)
			{
				// Highest TotalLevel first.
				return b.TotalLevel.CompareTo(a.TotalLevel);
			});
			return newPetListData;
		}

		public PetData getPetDataByMaxLevel()
		{
			// Returns the first pet of the level-sorted copy, or null for an empty bag.
			List<PetData> petDataList = getPetListDataSortByLevel();
			if (petDataList.Count == 0)
			{
				return null;
			}
			return petDataList[0];
		}

		/// <summary>
		/// 根据宠物id获取宠物数据
		/// </summary>
		public PetData getPetData(int petId)
		{
			if (!mData.ContainsKey(petId))
			{
				return null;
			}
			return mData[petId];
		}
		/// <summary>
		/// Returns 0 when the pet is not in the bag, the same value returned for a pet whose
		/// Binding is 0.
		/// </summary>
		public int getPetBind(int petId)
		{
			if (!mData.ContainsKey(petId))
			{
				return 0;
			}
			return mData[petId].Binding;
		}

		/// <summary>
		/// 删除宠物
		/// </summary>
		public void removePet(AckRemovePet data)
		{
			for (int i = 0; i < data.PetIds.Count; i++)
			{
				// Ids not in the bag are logged and skipped, and the rest of the message is still
				// applied.
				if (mData.ContainsKey(data.PetIds[i]))
				{
					mData.Remove(data.PetIds[i]);
				}
				else
				{
					Log.ZeroError("删除未知宠物ID=" + data.PetIds[i].ToString());
				}
			}
			EventID.PetDataUpdate.gameEventNotifyAll();
		}

		/// <summary>
		/// 获取出战宠物数据
		/// </summary>
		public PetData getBattlePet()
		{
			// Returns the first pet found with Status Use; later matches are not seen.
			var iter = mData.Values.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iter.Current.Status == (int) PetStatus.Use)
				{
					return iter.Current;
				}
			}
			return null;
		}

		//获取当前骑乘宠物
		public PetData getRidePet()
		{
			var iter = mData.Values.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iter.Current.Status == (int) PetStatus.Ride)
				{
					return iter.Current;
				}
			}
			return null;
		}

		/// <summary>
		/// 宠物背包是否满了
		/// </summary>
		public bool isPetBagFull()
		{
			// Full when the number of pets reaches or exceeds BagSize from the last bag
			// acknowledgement; for example 30 pets with BagSize 30 counts as full.
			if (this.mData != null && this.mData.Count >= ackUpdate.BagSize)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// 10月版本宠物的战斗力计算
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public int returnPetFightingNew(PetData data, int fightType = 0)
		{
			// Delegates to returnPetFightingDic, which picks the combat-power attribute by
			// fightType.
			return returnPetFightingDic(data.AttriButes, fightType);
		}

		/// <summary>
		/// 10月版本宠物的战斗力计算
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public string returnPetFightingStringNew(PetData data, int fightType = 0)
		{
			if (fightType == 0)
			{
				if (data.AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower1))
				{
					var b = data.AttriButes[ConfigDefinitionVO.CombatPower1];
				}
			}
			else if (fightType == 1)
			{
				if (data.AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower2))
				{
					var b = data.AttriButes[ConfigDefinitionVO.CombatPower2];
				}
			}
			else
			{
				if (data.AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower3))
				{
					var b = data.AttriButes[ConfigDefinitionVO.CombatPower3];
				}
			}
			// The result comes from returnPetFightingDic alone; the branches above do not change
			// what is returned.
			return returnPetFightingDic(data.AttriButes, fightType).ToString();
		}


		/// <summary>
		/// 10月版本宠物的战斗力计算
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public string returnPBPetFighting(PBPet data, int fightType = 0)
		{
			// Converts the repeated AttrKey/AttrValue pairs into a dictionary, with later
			// duplicates overwriting earlier ones, so the shared lookup can be used.
			Dictionary<int, int> AttriButes = new Dictionary<int, int>();
			for (int i = 0; i < data.Attributes.Count; i++)
			{
				int dataAttrKey = data.Attributes[i].AttrKey;
				int dataAttrValue = data.Attributes[i].AttrValue;
				AttriButes[dataAttrKey] = dataAttrValue;
			}
			return returnPetFightingDic(AttriButes, fightType).ToString();
		}

		/// <summary>
		/// 根据所给的字典直接算出宠物的战斗力
		/// </summary>
		/// <param name="AttriButes"></param>
		/// <returns></returns>
		public int returnPetFightingDic(Dictionary<int, int> AttriButes = null, int fightType = 0)
		{
			// 10月不再是之前的通过属性计算战斗力 而是配表直接读取战斗力
			if (AttriButes != null)
			{
				// fightType 0 reads CombatPower1 and 1 reads CombatPower2; any other value,
				// negative ones included, falls through to CombatPower3.
				if (fightType == 0)
				{
					if (!AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower1))
					{
						return 0;
					}
					return AttriButes[ConfigDefinitionVO.CombatPower1];
				}
				if (fightType == 1)
				{
					if (!AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower2))
					{
						return 0;
					}
					return AttriButes[ConfigDefinitionVO.CombatPower2];
				}
				if (!AttriButes.ContainsKey(ConfigDefinitionVO.CombatPower3))
				{
					return 0;
				}
				return AttriButes[ConfigDefinitionVO.CombatPower3];
			}
			// A null attribute dictionary yields 0, the same as a missing key.
			return 0;
		}

		/// <summary>
		/// 计算当前属性（10月通用）
		/// </summary>
		/// <param name="AttriButes"></param>
		/// <returns></returns>
		public double returnPetCalAttri(Dictionary<int, int> AttriButes = null, Dictionary<int, int> BaseAttrs = null, PetSpecialAttri special = PetSpecialAttri.totalGrowth, int petLevel = 0)
		{
			double totalResult = 0;
			// Only totalGrowth computes anything; Normal and fighting return 0.
			switch (special)
			{
				//总成长，去除HP
				case PetSpecialAttri.totalGrowth:
					totalResult = JudegeTotalGrowth(AttriButes:AttriButes,BaseAttrs:BaseAttrs, petLevel:petLevel);
					break;
				case PetSpecialAttri.Normal:
					break;
				case PetSpecialAttri.fighting:
					break;
			}


			return totalResult;
		}

		/// <summary>
		/// 获取到宠物的伤害计算
		/// </summary>
		/// <param name="AttriButes"></param>
		/// <returns></returns>
		public double JudegeFightingFloat(Dictionary<int, int> AttriButes = null)
		{
			double totalResult = 0;
			if (AttriButes != null)
			{
				if (AttriButes.Count > 0)
				{
					// Once the dictionary has any entries, all four keys must be present. Example:
					// maxHp 400, attack 30, def 20, quick 10 gives 400/4 + 30 + 20 + 10 = 160.
					totalResult = AttriButes[ConfigDefinitionVO.maxHp] / 4d + AttriButes[ConfigDefinitionVO.attack] +
					              AttriButes[ConfigDefinitionVO.def] + AttriButes[ConfigDefinitionVO.quick];
				}
			}
			return totalResult;
		}


		private double JudegeTotalGrowth(Dictionary<int, int> AttriButes = null, Dictionary<int, int> BaseAttrs = null, int petLevel = 0)
		{
			double totalResult = 0;
			//基础是1级
			if (petLevel <= 1)
			{
				// At level 1 or below there are no levels gained to divide by, so growth is 0.
				return 0;
			}
			if (AttriButes != null && BaseAttrs != null)
			{
				if (AttriButes.Count > 0 && BaseAttrs.Count > 0)
				{
					// Sums per-level gain for attack, def and quick, each rounded to 3 decimals;
					// HP is left out. Example at level 5: attack 50 over base 10 gives 40/4 =
					// 10.000.
					totalResult =
						System.Math.Round(
							(double) (AttriButes[ConfigDefinitionVO.attack] -
							          BaseAttrs[ConfigDefinitionVO.attack]) /
							(double) (petLevel - 1 <= 0 ? 1 : (petLevel - 1)), 3) +
						System.Math.Round((double) (AttriButes[ConfigDefinitionVO.def] -
						                            BaseAttrs[ConfigDefinitionVO.def]) /
						                  (double) (petLevel - 1 <= 0 ? 1 : (petLevel - 1)), 3) +
						System.Math.Round((double) (AttriButes[ConfigDefinitionVO.quick] -
						                            BaseAttrs[ConfigDefinitionVO.quick]) /
						                  (double) (petLevel - 1 <= 0 ? 1 : (petLevel - 1)), 3);
				}
			}
			return totalResult;
		}

		/// <summary>
		/// Reused result dictionary; each returnPetAttriButes call overwrites it.
		/// </summary>
		private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();

		/// <summary>
		/// Per-level growth uses PetSubFamilyGuardianAttrs minus BaseAttrs, divided by Level - 1
		/// with a floor of 1 so level 1 does not divide by zero.
		/// </summary>
		public Dictionary<PetAttriButesViewType, double> returnPetAttriButes(PetData data)
		{
			petAttriDic.Clear();
			// 10月版本基础 资质- 初始 /等级 
			petAttriDic[PetAttriButesViewType.hp] =
				System.Math.Round(
					(double) (data.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.maxHp] -
					          data.BaseAttrs[ConfigDefinitionVO.maxHp]) /
					(double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3);
			// Same formula as HP; for example at Level 3 with attack 26 over base 20 the value is
			// 6/2 = 3.000.
			petAttriDic[PetAttriButesViewType.atk] =
				System.Math.Round(
					(double) (data.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.attack] -
					          data.BaseAttrs[ConfigDefinitionVO.attack]) /
					(double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3);
			petAttriDic[PetAttriButesViewType.def] =
				System.Math.Round(
					(double) (data.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.def] -
					          data.BaseAttrs[ConfigDefinitionVO.def]) /
					(double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3);
			petAttriDic[PetAttriButesViewType.dex] =
				System.Math.Round(
					(double) (data.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.quick] -
					          data.BaseAttrs[ConfigDefinitionVO.quick]) /
					(double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3);

			// 赋值上潜力的数据
			petAttriDic[PetAttriButesViewType.hpMax] =
				data.PredictAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? data.PredictAttrs[ConfigDefinitionVO.maxHp] : 0;
			// Potential values come from PredictAttrs and default to 0 when a key is missing.
			petAttriDic[PetAttriButesViewType.atkMax] =
				data.PredictAttrs.ContainsKey(ConfigDefinitionVO.attack) ? data.PredictAttrs[ConfigDefinitionVO.attack] : 0;
			petAttriDic[PetAttriButesViewType.defMax] =
				data.PredictAttrs.ContainsKey(ConfigDefinitionVO.def) ? data.PredictAttrs[ConfigDefinitionVO.def] : 0;
			petAttriDic[PetAttriButesViewType.dexMax] =
				data.PredictAttrs.ContainsKey(ConfigDefinitionVO.quick) ? data.PredictAttrs[ConfigDefinitionVO.quick] : 0;
			// 成长值改变 计算方式
			petAttriDic[PetAttriButesViewType.growth] = petAttriDic[PetAttriButesViewType.atk] +
			                                            petAttriDic[PetAttriButesViewType.def] +
			                                            petAttriDic[PetAttriButesViewType.dex];
			return petAttriDic;
		}

		/// <summary>
		/// 获取宠物的成长率
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public double returnPetEquipGrowth(PetData data, Dictionary<int, int> equipAttri)
		{
			// Null equipAttri returns 0 outright rather than computing growth without equipment.
			double totalResult = 0;
			if (equipAttri != null)
			{
				// Removes the equipment contribution before dividing, so equipment bonuses do not
				// count as growth; a stat with no equipment entry subtracts 0.
				totalResult =
					System.Math.Round((double) (data.AttriButes[ConfigDefinitionVO.attack] -
					                   (equipAttri.ContainsKey(ConfigDefinitionVO.attack)
						                   ? equipAttri[ConfigDefinitionVO.attack]
						                   : 0) -
					                   data.BaseAttrs[ConfigDefinitionVO.attack]) /
					                  (double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3) +
					System.Math.Round((double) (data.AttriButes[ConfigDefinitionVO.def] -
					                   (equipAttri.ContainsKey(ConfigDefinitionVO.def)
						                   ? equipAttri[ConfigDefinitionVO.def]
						                   : 0) - data.BaseAttrs[ConfigDefinitionVO.def]) /
					                  (double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3) +
					System.Math.Round((double) (data.AttriButes[ConfigDefinitionVO.quick] -
					                   (equipAttri.ContainsKey(ConfigDefinitionVO.quick)
						                   ? equipAttri[ConfigDefinitionVO.quick]
						                   : 0) - data.BaseAttrs[ConfigDefinitionVO.quick]) /
					                  (double) (data.Level - 1 <= 0 ? 1 : (data.Level - 1)), 3);
			}

			return totalResult;
		}

		/// <summary>
		///  获取装备属性
		/// </summary>
		/// <param name="itemInfo"></param>
		/// <returns></returns>
		public Dictionary<int, int> returnPetEquipAttri(List<EquipItem> itemInfo)
		{
			// The result dictionary is reused across calls, so a caller holding an earlier result
			// sees it replaced.
			petEquipAttri.Clear();
			for (int i = 0; i < itemInfo.Count; i++)
			{
				var item = itemInfo[i];
				foreach (var kv in item.Attr)
				{
					// Sums every equipped item's value for the same attribute key; for example two
					// items with attack 5 and 7 give 12.
					if (petEquipAttri.ContainsKey(kv.Key))
					{
						petEquipAttri[kv.Key] += kv.Value;
					}
					else
					{
						petEquipAttri[kv.Key] = kv.Value;
					}
				}
			}
			return petEquipAttri;
		}

		/// <summary>
		/// 特定属性增加
		/// </summary>
		/// <param name="data"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public string getPetItemAttrAdd(PetData data, int key)
		{
			// Only item bonuses are shown here; getAttrAdd also folds in skin bonuses.
			if (data.ItemAttrs.ContainsKey(key))
			{ 
				// 颜色为绿色
                return "[color=#137200](+" + data.ItemAttrs[key] + ")[/color]";
			}
			return "";
		}
		/// <summary>
		/// Builds the display string for one key from the worn attribute skin plus item attributes,
		/// and returns an empty string when the total is absent or 0.
		/// </summary>
		public string getAttrAdd(PetData data, int key)
		{
			Dictionary<int, int> info = new Dictionary<int, int>();
			if(data.WearAttrSkinId!=0)
			{
				// Each AddAtt row is read as [attribute key, value], and the value is divided by
				// 100 with integer division, so 250 adds 2 and 99 adds 0.
				ConfigSkinPetVO skinVO= ConfigSkinPetMgr.Ins.getVO(data.WearAttrSkinId);
				for(int i=0;i<skinVO.AddAtt.Count;i++)
				{
					if(skinVO.AddAtt[i][0]== key)
					{
						if (info.ContainsKey(key))
						{
							info[key]+=skinVO.AddAtt[i][1]/100;
						}else
						{
							info[key] = skinVO.AddAtt[i][1] / 100;
						}
					}
				}
			}
			if (data.ItemAttrs.ContainsKey(key))
			{
				if (info.ContainsKey(key))
				{
					info[key] += data.ItemAttrs[key];
				}
				else
				{
					info[key] = data.ItemAttrs[key];
				}
			}
			// A total of 0, for example from skin values under 100 and no item bonus, shows
			// nothing.
			if (info.ContainsKey(key)&& info[key]!=0)
			{
				return "[color=#137200](+" + info[key] + ")[/color]";
			}
			return "";
		}

		/// <summary>
		/// 宠物自爆使用的数据
		/// </summary>
		/// <returns></returns>
		public List<PetData> getSuicidePetListData()
		{
			petSuicideData.Clear();

			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				// Keeps pets with Transmigration 0 whose EnemyBaseId is not an MM id.
				if(iter.Current.Value.Transmigration == 0 && !IsMM(iter.Current.Value.EnemyBaseId))
					petSuicideData.Add(iter.Current.Value);
			}

			return petSuicideData;
		}

		/// <summary>
		/// 转世宠物数据
		/// </summary>
		/// <returns></returns>
		public List<PetData> getPetRebirthData()
		{
			petRebirthData.Clear();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				// Same filter as the self-destruct list, but for Transmigration exactly 1.
				if (iter.Current.Value.Transmigration == 1 && !IsMM(iter.Current.Value.EnemyBaseId))
					petRebirthData.Add(iter.Current.Value);
			}
			return petRebirthData;
		}

		/// <summary>
		/// 可自爆的MM
		/// </summary>
		/// <returns></returns>
		public List<PetData> getSuicideUsableMMListData()
		{
			petSuicideMMListData.Clear();

			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				PetData pet = iter.Current.Value;
				// MM pets qualify only at exactly Level 79; the filter is the same as GetAllMM's
				// but fills a separate buffer.
				if (IsMM(pet.EnemyBaseId) && pet.Level == 79)
					petSuicideMMListData.Add(pet);
			}

			return petSuicideMMListData;
		}

		/// <summary>
		/// 宠物转换属性使用的数据
		/// </summary>
		/// <returns></returns>
		public List<PetData> getAttrModifyPetListData()
		{
			petAttrModifyData.Clear();

			// Keeps bag pets whose EnemyBaseId appears in the pet change config.
			var configIdList = ConfigPetChangeMgr.Ins.GetAllPetIds();

			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				if (configIdList.Contains(iter.Current.Value.EnemyBaseId))
				{
					petAttrModifyData.Add(iter.Current.Value);
				}
			}

			return petAttrModifyData;
		}

		/// <summary>
		/// 根据ID获取宠物的下标
		/// </summary>
		public int getPetListIndex(int petId)
		{
			// Searches the order left by the last getPetListData call, so call that first; -1 when
			// not found.
			for (int i = 0; i < petListData.Count; i++)
			{
				if (petId == petListData[i].Id)
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Returns the first index with a matching EnemyBaseId in the last built list, or -1.
		/// </summary>
		public int getPetListIndexEnemyBaseId(int enemyBaseId)
		{
			for (int i = 0; i < petListData.Count; i++)
			{
				if (enemyBaseId == petListData[i].EnemyBaseId)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the Id of the first pet with FamilyGuard 1, or 0 when there is none.
		/// </summary>
		public int getIsFamilyGurd()
		{

			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				if(iter.Current.Value.FamilyGuard == 1)
					return iter.Current.Value.Id;
			}
			return 0;
		}

		/// <summary>
		/// 是否拥有该宠物（通过植物图鉴表的Id）
		/// </summary>
		public bool hasPetByBaseId(int enemyBaseId)
		{
			// Each getPetListData call rebuilds and re-sorts the shared list, so the search also
			// reorders petListData.
			for (int i = 0; i < getPetListData().Count; i++)
			{
				if (enemyBaseId == getPetListData()[i].EnemyBaseId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 获得该类型的宠物列表
		/// </summary>
		public List<PetData> GetPetList(List<int> petConfigList, bool excludeUsing = false)
		{
			// Matches by EnemyBaseId against the config list.
			m_petTempDatas.Clear();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				if (petConfigList.Contains(iter.Current.Value.EnemyBaseId))
				{
					// With excludeUsing set, only pets with status 0 are kept.
					if (!excludeUsing || iter.Current.Value.Status==0)
					{
						m_petTempDatas.Add(iter.Current.Value);
					}
				}
			}
			return m_petTempDatas;
		}
		

		/// <summary>
		/// 获得该类型的宠物列表
		/// </summary>
		public List<PetData> GetPetList(List<int> petConfigList, List<int> excludeList)
		{
			// Pets whose Id is in excludeList are left out; a null excludeList keeps every config
			// match.
			m_petTempDatas.Clear();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				if (petConfigList.Contains(iter.Current.Value.EnemyBaseId))
				{
					if (excludeList != null)
					{
						if (!excludeList.Contains(iter.Current.Value.Id))
						{
							m_petTempDatas.Add(iter.Current.Value);
						}
					}
					else
					{
						m_petTempDatas.Add(iter.Current.Value);
					}
				}
			}
			return m_petTempDatas;
		}

		/// <summary>
		/// 获得该类型的宠物列表
		/// </summary>
		public List<PetData> GetPetListIsPetType(int petConfigList)
		{
			// The parameter is compared against each pet's getPetType value, not against a list.
			m_petTempDatas.Clear();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iter.Current.Value.getPetType == petConfigList)
				{
					m_petTempDatas.Add(iter.Current.Value);
				}
			}
			return m_petTempDatas;
		}

		/// <summary>
		/// 获得该类型的宠物列表
		/// </summary>
		public List<int> GetPetOwnTypeList()
		{
			// Covers bag and warehouse pets together and keeps repeats, one entry per pet.
			List<int> petConfigList = new List<int>();
			var iter = mData.GetEnumerator();
			while (iter.MoveNext())
			{
				petConfigList.Add(iter.Current.Value.getPetType);
			}
			var iter2 = mWarehouseData.GetEnumerator();
			while (iter2.MoveNext())
			{
				petConfigList.Add(iter2.Current.Value.getPetType);
			}
			return petConfigList;
		}

		/// <summary>
		/// 设置宠物仓库数据
		/// </summary>
		public void setPetWarehouseData(AckUpdatePetHouse data)
		{
			// Merges like setData: warehouse pets absent from the message are kept until
			// removePetWarehouse removes them.
			ackUpdatePetHouse = data;
			if (data.PetList != null)
			{
				for (int i = 0; i < data.PetList.Count; i++)
				{
					UpdatePetWarehouseData(data.PetList[i]);
				}
			}
			EventID.PetWarehouseDataUpdate.gameEventNotifyAll();
		}

		/// <summary>
		/// 刷新宠物仓库数据
		/// </summary>
		private void UpdatePetWarehouseData(PBPet pet)
		{
			if (mWarehouseData.ContainsKey(pet.Id))
			{
				mWarehouseData[pet.Id].setPetData(pet);
			}
			else
			{
				PetData petData = new PetData();
				petData.setPetData(pet);
				mWarehouseData[pet.Id] = petData;
			}
		}
		/// <summary>
		/// 获取宠物的仓库数据
		/// </summary>
		public Dictionary<int, PetData> getPetWarehouseData()
		{
			return mWarehouseData;
		}

		/// <summary>
		/// 拿出基础数据
		/// </summary>
		/// <returns></returns>
		public AckUpdatePetHouse returnAckUpDateWareHouse()
		{
			return ackUpdatePetHouse;
		}

		/// <summary>
		/// 获取宠物数据List
		/// </summary>
		public List<PetData> getPetWarehouseListData()
		{
			// Unlike getPetListData, this list is not sorted; its order is the dictionary's
			// enumeration order.
			petWarehouseListData.Clear();

			var iter = mWarehouseData.GetEnumerator();
			while (iter.MoveNext())
			{
				petWarehouseListData.Add(iter.Current.Value);
			}
			return petWarehouseListData;
		}
		/// <summary>
		/// 删除宠物
		/// </summary>
		public void removePetWarehouse(AckRemovePetHouse data)
		{
			for (int i = 0; i < data.PetIds.Count; i++)
			{
				// Unknown ids are logged and skipped, and the warehouse event is still raised.
				if (mWarehouseData.ContainsKey(data.PetIds[i]))
				{
					mWarehouseData.Remove(data.PetIds[i]);
				}
				else
				{
					Log.ZeroError("删除未知宠物ID=" + data.PetIds[i].ToString());
				}
			}
			EventID.PetWarehouseDataUpdate.gameEventNotifyAll();
		}


		/// <summary>
		/// Callers in this class pass EnemyBaseId; exactly two ids count as MM.
		/// </summary>
		public bool IsMM(int petId)
		{
			switch (petId)
			{
				case 4012:  
				case (7182):
					return true;
			}
			return false;
		}

		/// <summary>
		/// 获取所有可变身MM宠物数据
		/// </summary>
		/// <returns></returns>
		public List<PetData> GetAllMM()
		{
			// The list is created on first use and reused after that; GetAllTourMMs reads it, so
			// GetAllMM must run first.
			if (mmList == null)
			{
				mmList = new List<PetData>();
			} else {
				mmList.Clear();
			}

			var iter = mData.GetEnumerator();
			while(iter.MoveNext()) {
				PetData pet = iter.Current.Value;
				// Only MM pets at exactly Level 79 are included.
				if (IsMM(pet.EnemyBaseId) && pet.Level == 79)
					mmList.Add(pet);
			}

			return mmList;
		}

		public void SetPetTourInfos(Google.Protobuf.Collections.RepeatedField<PBPetTourInfo> infos)
		{
			// Replaces the tour state as a whole and keeps references to the incoming protobuf
			// messages.
			petTourInfos.Clear();
			foreach (PBPetTourInfo info in infos) {
				petTourInfos.Add(info);
			}
		}

		public PBPetTourInfo GetPetTourInfoById(int petId)
		{
			// Linear search; returns the first entry for the pet or null.
			foreach (PBPetTourInfo info in petTourInfos) {
				if (info.PetId == petId) {
					return info;
				}
			}
			return null;
		}

		public List<PetData> GetAllTourMMs()
		{
			tourMMs.Clear();
			foreach (PetData pet in mmList) {
				foreach (PBPetTourInfo info in petTourInfos) {
					// A pet is added once for every tour entry that matches it, with TourState 1
					// and CurrentTourId equal to the config's GetMaxLength.
					if (info.PetId == pet.Id && info.TourState == 1 && info.CurrentTourId == ConfigPetTourMgr.Ins.GetMaxLength()) {
						tourMMs.Add(pet);
					}
				}
			}
			return tourMMs;
		}

		/// <summary>
		/// 宠物图鉴成就数量数据
		/// </summary>
		/// <param name="info"></param>
		public void getPetCollectNumInfo(AckPetCollectNumInfo info)
		{
			// Lazily creates the three atlas collections so the properties are non-null after the
			// first message.
			if (petAtlasNumAchievements == null)
			{
				petAtlasNumAchievements = new List<int>();
			}
			if (petAtlasLights == null)
			{
				petAtlasLights = new List<int>();
			}
			if (petAtlasRareProgress == null)
			{
				petAtlasRareProgress = new Dictionary<int, int>();
			}
			// Each section is replaced only when its flag is set, so a partial message leaves the
			// other sections as they were.
			if (info.NumAchievementsFlag_ == true)
			{
				petAtlasNumAchievements.Clear();
				for (int i = 0; i < info.NumAchievements.Count; i++)
				{
					petAtlasNumAchievements.Add(info.NumAchievements[i]);
				}
			}
			if (info.LightsFlag_ == true)
			{
				petAtlasLights.Clear();
				for (int i = 0; i < info.Lights.Count; i++)
				{
					petAtlasLights.Add(info.Lights[i]);
				}
			}

			if (info.RareProgressFlag_ == true)
			{
				petAtlasRareProgress.Clear();
				for (int i = 0; i < info.RareProgress.Count; i++)
				{
					// RareProgress pairs are stored as rarity to progress; a repeated key keeps
					// the last value.
					petAtlasRareProgress[info.RareProgress[i].AttrKey] = info.RareProgress[i].AttrValue;
				}
			}
			// Raised even when no flag was set.
			EventID.PetAtlasCollectNumInfoUpdate.gameEventNotifyAll();
		}


		/// <summary>
		/// 判断宠物图集列表是否都已激活
		/// </summary>
		/// <returns></returns>
		public bool judagePetListAllActivate(List<int> data)
		{
			// Needs petAtlasLights to be filled by getPetCollectNumInfo first. An empty list
			// returns true, because 0 matches equals a count of 0.
			int activateNum = 0;
			for (int i = 0; i < data.Count; i++)
			{
				if (petAtlasLights.Contains(data[i]))
				{
					activateNum += 1;
				}
			}
			if (activateNum == data.Count)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reused buffers for getPetActivateStateName, created on first use.
		/// </summary>
		List<int> UnlockedList;
		List<int> NotUnlockedList;
		/// <summary>
		/// 获取宠物激活的状态名称
		/// </summary>
		public string getPetActivateStateName(List<int> data)
		{
			string constString = "";
			if (UnlockedList == null)
			{
				UnlockedList = new List<int>();
			}
			else
			{
				UnlockedList.Clear();
			}   

			if (NotUnlockedList == null)
			{
				NotUnlockedList = new List<int>();
			}
			else
			{
				NotUnlockedList.Clear();
			}
			for (int i = 0; i < data.Count; i++)
			{
				// Splits the ids into those lit in the atlas and those not lit, keeping their
				// input order within each group.
				if (petAtlasLights.Contains(data[i]))
				{
					UnlockedList.Add(data[i]);
				}
				else
				{
					NotUnlockedList.Add(data[i]);
				}
			}

			if (UnlockedList.Count > 0)
			{
				// The unlocked names come first and the locked names second, each wrapped in its
				// own color tag; an empty input returns an empty string.
				constString = constString + "[color=#00FF00]" + ConfigPetTypeMgr.Ins.getPetName(UnlockedList) + "[/color]";
			}
			if (NotUnlockedList.Count > 0)
			{
				constString = constString + "[color=#FF0000]" + ConfigPetTypeMgr.Ins.getPetName(NotUnlockedList) + "[/color]";
			}
			return constString;
		}

		public List<int> PetCostList { get; set; }

		/// <summary>
		/// 获取宠物可消耗的列表
		/// </summary>
		/// <param name="petQuality"></param>
		/// <param name="petRating"></param>
		/// <param name="curPetId"></param>
		/// <returns></returns>
		public List<PetData> GetConsumePets(int petQuality,int petRating, int curPetId)
		{
			// Candidates come from the sorted bag list, and are skipped when in use, locked, or
			// the pet being upgraded.
			List<PetData> pets = getPetListData();
			List<PetData> consumeList = null;
			for (int i = 0; i < pets.Count; i++)
			{
				var petData = pets[i];
				if (petData.getEnemyBaseQuality == petQuality && petData.Status == 0
				    && petData.LockState == false && curPetId != petData.Id
				    && petData.Transmigration * 140 + petData.Level >= petRating)
				{
					// Returns null rather than an empty list when no pet qualifies, so callers
					// must check for null.
					consumeList ??= new List<PetData>();
					consumeList.Add(petData);
				}
			}
			return consumeList;
		}

		#region 宠物支线属性改变

		/// <summary>
		/// 宠物性格等级信息更改
		/// </summary>
		public void UpdatePersonalityLv(AckCharacterLvUp pbData)
		{
			var petData = getPetData(pbData.PetId);
			// Ignored unless the pet exists and the message carries a character object; the
			// personality type is kept and only level and attributes change.
			if (petData != null && pbData.CharacterObjFlag_ && pbData.CharacterObj != null)
			{
				petData.SetPersonalityData(petData.PersonalityType, pbData.CharacterObj.Level);
				petData.SetPersonalityAttris(pbData.CharacterObj.Attr);
				EventID.PetDataUpdate.gameEventNotifyAll();
			}
		}


		/// <summary>
		/// 宠物性格改变(消耗道具)
		/// </summary>
		public void UpdatePersonalityPage(AckCharacterPage pbData)
		{
			var petData = getPetData(pbData.PetId);
			if (petData != null && pbData.CharacterObjFlag_ && pbData.CharacterObj != null)
			{
				// Stores the item-rolled type as pending while the current type stays, and
				// re-applies the current type with the new level.
				petData.SetChangePersonalityType(pbData.UnconfirmType);
				petData.SetPersonalityData(petData.PersonalityType, pbData.CharacterObj.Level);
				//更新宠物性格信息
				EventID.PetChangePersonalityType.gameEventNotifyAll();
			}
		}

		/// <summary>
		/// 宠物性格改变(免费)
		/// </summary>
		public void UpdatePersonalityType(AckCharacterRefresh pbData)
		{
			var petData = getPetData(pbData.PetId);
			if (petData != null)
			{
				// The free refresh sets only the pending type and needs no character object.
				petData.SetChangePersonalityType(pbData.Type);
				//更新宠物性格信息
				EventID.PetChangePersonalityType.gameEventNotifyAll();
			}
		}

		/// <summary>
		/// 确认宠物性格修改
		/// </summary>
		/// <param name="pbData"></param>
		public void ChangePersonalityType(AckCharacterConfirm pbData)
		{
			var petData = getPetData(pbData.PetId);
			if (petData != null && pbData.CharacterObjFlag_ && pbData.CharacterObj != null)
			{
				// Confirming clears the pending type to 0, then applies the confirmed type, level
				// and attributes from the server.
				petData.SetChangePersonalityType(0);
				petData.SetPersonalityData(pbData.CharacterObj.Type, pbData.CharacterObj.Level);
				petData.SetPersonalityAttris(pbData.CharacterObj.Attr);
				EventID.PetDataUpdate.gameEventNotifyAll();
			}
		}

		/// <summary>
		/// 解锁性格
		/// </summary>
		/// <param name="pbData"></param>
		public void ChangePersonalityUnlock(AckCharacterUnlock pbData)
		{
			var petData = getPetData(pbData.PetId);
			if (petData != null && pbData.CharacterObjFlag_ && pbData.CharacterObj != null)
			{
				// Marks the nature as unlocked before applying the server's type, level and
				// attributes.
				petData.IsUnlockPetNature = true;
				petData.SetPersonalityData(pbData.CharacterObj.Type, pbData.CharacterObj.Level);
				petData.SetPersonalityAttris(pbData.CharacterObj.Attr);
				EventID.PetDataUpdate.gameEventNotifyAll();
			}
		}

		#endregion


		#region 宠物符文
		/// <summary>
		/// key:符文类型（伤害控制等等） value:每一种符文类型的Desc
		/// </summary>
		Dictionary<int, List<UIPetAttriRuneData>> mAttrisRuneDesc;
		/// <summary>
		/// Builds a new key list on every access.
		/// </summary>
		public List<int> AttrisCatoryKeys => mAttrisRuneDesc.Keys.ToList();
		/// <summary>
		/// 添加配置时候的数组
		/// </summary>
		/// <param name="array"></param>
		void addArray(int[,] array)
		{
			// Each row is read as key, id and count from columns 0, 1 and 2; rows are grouped by
			// key in row order.
			int row = array.GetLength(0);
			int col = array.GetLength(1);
			for (int i = 0; i < row; i++)
			{
				var key = array[i, 0];
				var id = array[i, 1];
				var count = array[i, 2];
				UIPetAttriRuneData data = new(key, id, count);
				if (!mAttrisRuneDesc.ContainsKey(key))
				{
					mAttrisRuneDesc[key] = new();
				}
				mAttrisRuneDesc[key].Add(data);
			}
		}

		/// <summary>
		/// Clears before adding, so a repeated call rebuilds the table instead of appending
		/// duplicates.
		/// </summary>
		void InitAttrisRunes()
		{
			if (mAttrisRuneDesc == null)
				mAttrisRuneDesc = new();
			mAttrisRuneDesc.Clear();
			// Rows from all four tables go into one map, so a key used in more than one table
			// collects all of their rows.
			addArray(ConfigPetRunesVO.OtherAttributes);
			addArray(ConfigPetRunesVO.ResistanceAttribute);
			addArray(ConfigPetRunesVO.ElfAttribute);
			addArray(ConfigPetRunesVO.ElementAttribute);
		}

		public List<UIPetAttriRuneData> getUIRuneDatas(int key)
		{
			// Returns the stored list itself, or null for an unknown key.
			if (mAttrisRuneDesc.ContainsKey(key))
			{
				return mAttrisRuneDesc[key];
			}
			else
			{
				return null;
			}
		}

		public int getRuneCountByKey(int key)
		{
			// Sums RuneCount over the key's rows, so rows with counts 2 and 3 give 5; an unknown
			// key gives 0.
			var datas = getUIRuneDatas(key);
			if (datas != null)
			{
				int count = 0;
				for (int i = 0; i < datas.Count; i++)
				{
					count += datas[i].RuneCount;
				}
				return count;
			}
			return 0;
		}
		#endregion
	}
}
