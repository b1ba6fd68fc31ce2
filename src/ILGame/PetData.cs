/*
 * Holds the client-side state of one pet and loads it either from a protobuf PBPet message or from
 * LitJson JsonData, replacing most fields and collections on each load. Read-only properties
 * expose the fields, and several derived getters look the pet's EnemyBaseId up in enemy-base
 * config each time they are read. The attribute maps depend on each other: item and
 * family-guardian maps are filled first, so the full attributes can be split into originalAttrs
 * and petSubFamilyGuardianAttrs. PetSendData copies a PetData into public fields named after the
 * keys the JSON loader reads, and it shares PetData's collection instances. It also converts each
 * equip item into a PetSendEquipData.
 */
using System;
using GameStone;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using LitJson;
using ProtoVO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
  /// <summary>
  /// The collection properties hand out the live field instances, so callers and PetSendData see
  /// the same objects that each load clears and refills in place.
  /// </summary>
  public class PetData
  {
    private int id;
    /// <summary>
    /// Config key for ConfigEnemyBaseMgr; when it is 0, the derived getters skip the lookup and
    /// return 0, false or null.
    /// </summary>
    private int enemybaseid;
    private string name;
    private int level;
    /// <summary>
    /// Feeds TotalLevel; the JSON loader also checks it for the value 1 to decide whether to read
    /// rebirth data.
    /// </summary>
    private int transmigration;
    /// <summary>
    /// Kept as long because the JSON value may arrive as either an int or a long.
    /// </summary>
    private long exp;
    /// <summary>
    /// The protobuf loader compares this with 2 to choose which ride-pet guide event to raise.
    /// </summary>
    private int status;
    private int meltQuality;
    private int position;
    private int loyal;
    private int binding;
    private int blood;
    private int skillSize;
    private int unlockGridCount;
    private int wearShow;
    private int wearSkinShow;
    private int createPlayerId;
    private string createPlayerName;
    private string masterName;
    /// <summary>
    /// Filled only by the protobuf loader; the JSON loader fills petBeForeRebirthData instead.
    /// </summary>
    private PBPetBeforeRebirth petBeForeRebirth;
    private PetBeForeRebirthData petBeForeRebirthData;
    private int familyGuard;
    private int lockTime;
    private int petFightRank;
    private int wolfStatus;
    private bool lockState;
    private bool extract;
    /// <summary>
    /// A separate flag from extract; PBPet supplies both as Extract and IsExtract.
    /// </summary>
    private bool isExtract;
    private int intimacy;
    private int useItemCount;
    private int restTime;
    private int wearAttrSkinId;
    private int personalityType;
    private int speedCount;
    /// <summary>
    /// Full attribute values as received; UpdateAttr can overwrite single entries between loads.
    /// </summary>
    private Dictionary<int, int> attributes = new Dictionary<int, int>();
    private Dictionary<int, int> baseattrs = new Dictionary<int, int>();
    /// <summary>
    /// Each attribute minus its itemAttrs entry, if there is one; keys match attributes.
    /// </summary>
    private Dictionary<int, int> originalAttrs = new Dictionary<int, int>();
    private Dictionary<int, int> familyGuardianAttrs = new Dictionary<int, int>();
    /// <summary>
    /// In the protobuf path, attributes minus both item and family-guardian values; in the JSON
    /// path, read as stored.
    /// </summary>
    private Dictionary<int, int> petSubFamilyGuardianAttrs = new Dictionary<int, int>();
    private Dictionary<int, int> predictAttrs = new Dictionary<int, int>();
    private Dictionary<int, int> itemAttrs = new Dictionary<int, int>();
    private Dictionary<int, int> useItemList = new Dictionary<int, int>();
    /// <summary>
    /// The protobuf loader replaces this only when FightAttsFlag_ is set, so it can keep values
    /// from an earlier load.
    /// </summary>
    private Dictionary<int, int> fightAtts = new Dictionary<int, int>();
    private Dictionary<int, int> petCollectAddAttrs = new Dictionary<int, int>();
    private List<int> boomAttrs = new List<int>();
    /// <summary>
    /// After a protobuf load, this is sorted by item quality descending and then boom runes first;
    /// the JSON loader keeps input order.
    /// </summary>
    private List<PetAttriRuneData> runes = new List<PetAttriRuneData>();
    private Dictionary<int, int> familyPetAttrs = new Dictionary<int, int>();
    private Dictionary<int, int> equips = new Dictionary<int, int>();
    private List<int> skills = new List<int>();
    /// <summary>
    /// Replaced only when the message carries a TalentSkill, together with unlockGridCount.
    /// </summary>
    private List<PetTalentSkillData> talentSkillData = new List<PetTalentSkillData>();
    private List<int> attackShows = new List<int>();
    private List<int> skinShows = new List<int>();
    private List<EquipItem> equipInfos = new List<EquipItem>();
    /// <summary>
    /// Grows by index and never shrinks; existing entries are updated in place by
    /// SetPersonalityData.
    /// </summary>
    private List<PetPersonality> personalityDatas = new List<PetPersonality>();
    private Dictionary<int, int> personalityAttris = new Dictionary<int, int>();
    public int Id => id;

    public int EnemyBaseId => enemybaseid;

    public string Name => name;

    public int Level => level;

    public int Transmigration => transmigration;

    public long Exp => exp;

    public int Status => status;

    public int MeltQuality => meltQuality;

    public Dictionary<int, int> AttriButes => attributes;

    public Dictionary<int, int> BaseAttrs => baseattrs;

    public Dictionary<int, int> OriginalAttrs => originalAttrs;
    public Dictionary<int, int> FamilyGuardianAttrs => familyGuardianAttrs;
    public Dictionary<int, int> PetSubFamilyGuardianAttrs => petSubFamilyGuardianAttrs;
    public Dictionary<int, int> PredictAttrs => predictAttrs;

    public Dictionary<int, int> ItemAttrs => itemAttrs;

    public Dictionary<int, int> UseItemList => useItemList;

    public Dictionary<int, int> FightAtts => fightAtts;

    public Dictionary<int, int> PetCollectAddAttrs => petCollectAddAttrs;

    public List<int> BoomAttrs => boomAttrs;

    public List<PetAttriRuneData> Runes => runes;

    public Dictionary<int, int> FamilyPetAttrs => familyPetAttrs;

    /// <summary>
    /// Same as Runes.Count; getRunes filters by attribute id.
    /// </summary>
    public int RunesCount => runes.Count;


    /// <summary>
    /// Linear scan that matches the rune's ItemId and seat, where getRuneBySeat matches the rune's
    /// Id.
    /// </summary>
    public bool IsSameRune(int runeId, int seatNum)
    {
      for (var i = 0; i < runes.Count; i++)
      {
        if (runeId == runes[i].ItemId && seatNum == runes[i].SeatNum)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns the first rune whose Id and SeatNum both match, or null if none does.
    /// </summary>
    public PetAttriRuneData getRuneBySeat(int attriId, int seatNum)
    {
      for (var i = 0; i < runes.Count; i++)
      {
        if (runes[i].Id == attriId && seatNum == runes[i].SeatNum)
          return runes[i];
      }

      return null;
    }

    public int Position => position;

    public int Loyal => loyal;

    public int Binding => binding;

    public int Blood => blood;

    public Dictionary<int, int> Equips => equips;

    public List<int> Skills => skills;

    public int SkillSize => skillSize;

    public List<PetTalentSkillData> TalentSkillData => talentSkillData;

    public int UnlockGridCount => unlockGridCount;

    public List<int> AttackShows => attackShows;

    public int WearShow => wearShow;

    public List<int> SkinShows => skinShows;

    public int WearSkinShow => wearSkinShow;

    public int CreatePlayerId => createPlayerId;

    public string CreatePlayerName => createPlayerName;

    public string MasterName => masterName;

    public List<EquipItem> EquipInfos => equipInfos;

    public PBPetBeforeRebirth PetBeForeRebirth => petBeForeRebirth;

    public PetBeForeRebirthData PetBeForeRebirthData => petBeForeRebirthData;

    public int FamilyGuard => familyGuard;

    public int LockTime => lockTime;

    public int PetFightRank => petFightRank;

    public int WolfStatus => wolfStatus;

    public bool LockState => lockState;

    public bool Extract => extract;

    public bool IsExtract => isExtract;

    public int Intimacy => intimacy;

    public int UseItemCount => useItemCount;

    public int RestTime => restTime;

    public int WearAttrSkinId => wearAttrSkinId;

    /// <summary>
    /// Looks the config row up on every read; the result is false when EnemyBaseId is 0 or has no
    /// row.
    /// </summary>
    public bool petIsThesaurus
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo.isThesaurus;
        }

        return false;
      }
    }

    /// <summary>
    /// Returns the config row's data_49 value, or 0 when there is no id or no row.
    /// </summary>
    public int getEnemyBaseType
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo.data_49;
        }

        return 0;
      }
    }

    /// <summary>
    /// Null when EnemyBaseId is 0 or unknown, so callers must null-check.
    /// </summary>
    public ConfigEnemyBaseVO EnemyBaseConfig
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo;
        }

        return null;
      }
    }

    public bool IsFamilyRacePet
    {
      get
      {
        // getPetType gives 0 when there is no enemy-base row, and then the pet-type lookup runs
        // with 0.
        ConfigPetTypeVO petTypeVo = ConfigPetTypeMgr.Ins.getVO(getPetType);

        // True only when all three hold: a pet-type row exists, the family model accepts its type,
        // and the current player has a positive FamilyId.
        return petTypeVo != null && FamilyMoedl.Ins.IsFamilyRacePet(petTypeVo.type) &&
               PlayerModel.Ins.PlayerData.FamilyId > 0;
      }
    }

    /// <summary>
    /// Yields the config PetType, which IsFamilyRacePet uses as its ConfigPetTypeMgr key.
    /// </summary>
    public int getPetType
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo.PetType;
        }

        return 0;
      }
    }

    /// <summary>
    /// Yields the config petQuality; IsHasPersonality uses it as its lookup key.
    /// </summary>
    public int getEnemyBaseQuality
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo.petQuality;
        }

        return 0;
      }
    }

    /// <summary>
    /// Yields the config formerId, or 0 when there is no id or no row.
    /// </summary>
    public int getEnemyBaseFormatId
    {
      get
      {
        if (EnemyBaseId != 0)
        {
          ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
          if (null != vo)
            return vo.formerId;
        }

        return 0;
      }
    }

    public int PersonalityType => personalityType;

    /// <summary>
    /// The protobuf loader only ever sets this to true, when CharacterFlag_ is present; the JSON
    /// loader copies the stored bool.
    /// </summary>
    public bool IsUnlockPetNature { get; set; }


    /// <summary>
    /// True when the unlock config has a row for this pet's quality; a quality of 0 is looked up
    /// as-is.
    /// </summary>
    public bool IsHasPersonality =>
      ConfigCharacterUnlockMgr.Ins.GetByQuality(getEnemyBaseQuality) != null;

    /// <summary>
    /// Set only through SetChangePersonalityType; neither loader touches it.
    /// </summary>
    private int changePersonalityType;

    public int ChangePersonalityType => changePersonalityType;

    public void SetChangePersonalityType(int changePersonalityType)
    {
      this.changePersonalityType = changePersonalityType;
    }


    public List<PetPersonality> PersonalityDatas => personalityDatas;

    public Dictionary<int, int> PersonalityAttris => personalityAttris;

    /// <summary>
    /// Clears the map and then refills it, so keys missing from pbData are dropped; a duplicate key
    /// keeps its last value.
    /// </summary>
    public void SetPersonalityAttris(RepeatedField<KeyValueMap> pbData)
    {
      personalityAttris.Clear();

      for (int i = 0; i < pbData.Count; i++)
      {
        personalityAttris[pbData[i].AttrKey] = pbData[i].AttrValue;
      }
    }

    /// <summary>
    /// Example: transmigration 2 and level 35 give 2 * 140 + 35 = 315; with transmigration 0 it
    /// equals level.
    /// </summary>
    public int TotalLevel => transmigration * 140 + level;

    /// <summary>
    /// Entry i in list updates personalityDatas[i], so the list position is the index. It does not
    /// clear first, so entries beyond list.Count keep their old state.
    /// </summary>
    public void SetPersonalityData(int type, RepeatedField<KeyValueMap> list)
    {
      personalityType = type;
      for (int i = 0; i < list.Count; i++)
      {
        int key = list[i].AttrKey;
        int value = list[i].AttrValue;
        // Creates missing slots on demand. Example: with 2 entries and a 3-item list, only index 2
        // is created, and it is passed its index and this pet.
        if (personalityDatas.Count <= i)
        {
          PetPersonality data = new PetPersonality(i,this);
          personalityDatas.Add(data);
        }

        personalityDatas[i].Update(key, value);
      }
    }

    /// <summary>
    /// Matches on each entry's Index property rather than list position; it updates only the first
    /// match, and an unknown index changes nothing.
    /// </summary>
    public void SetPersonalityData(int index, KeyValueMap kv)
    {
      for (int i = 0; i < personalityDatas.Count; i++)
      {
        if (personalityDatas[i].Index == index)
        {
          personalityDatas[i].Update(kv.AttrKey, kv.AttrValue);
          break;
        }
      }
    }


    //是否是坐骑宠物
    public bool IsRidePet
    {
      // Looks the config row up on every read, and passes the row's petSkin id to PetModel to
      // decide.
      get
      {
        // An EnemyBaseId with no config row is not a ride pet.
        ConfigEnemyBaseVO vo = ConfigEnemyBaseMgr.Ins.getVO(EnemyBaseId);
        if (null == vo)
          return false;
        int petSkinId = vo.petSkin;
        return PetModel.Ins.getPetRideMessage(petSkinId);
      }
    }


    /// <summary>
    /// Returns null, not an empty list, when no rune has this Id; matches keep the order of runes,
    /// which is sorted after a protobuf load.
    /// </summary>
    public List<PetAttriRuneData> getRunes(int attriId)
    {
      List<PetAttriRuneData> runeList = null;
      for (int i = 0; i < runes.Count; i++)
      {
        if (runes[i].Id == attriId)
        {
          if (null == runeList)
          {
            runeList = new List<PetAttriRuneData>();
          }

          runeList.Add(runes[i]);
        }
      }

      return runeList;
    }

    public int SpeedCount => speedCount;

    /// <summary>
    /// Scalars are always overwritten. Personality, fightAtts and talent skills change only when
    /// their flag or sub-message is present. Most collections are cleared and refilled, and the
    /// ride-pet guide events are raised near the end.
    /// </summary>
    public void setPetData(PBPet pet)
    {
      id = pet.Id;
      enemybaseid = pet.ConfigId;
      name = pet.Name;
      level = pet.Level;
      transmigration = pet.Transmigration;
      exp = pet.Exp;
      status = pet.Status;
      position = pet.Position;
      loyal = pet.Loyal;
      binding = pet.Binding;
      blood = pet.Blood;
      skillSize = pet.SkillSize;
      wearShow = pet.WearShow;
      wearSkinShow = pet.WearSkinShow;
      createPlayerId = pet.CreatePlayerId;
      createPlayerName = pet.CreatePlayerName;
      masterName = pet.MasterName;
      petBeForeRebirth = pet.BeforeRebirthInfo;
      familyGuard = pet.FamilyGuard;
      lockTime = pet.LockTime;
      petFightRank = pet.PetFightRank;
      wolfStatus = pet.WolfStatus;
      lockState = pet.IsLock;
      intimacy = pet.Intimacy;
      meltQuality = pet.MeltQuality;
      useItemCount = pet.UseItemCount;
      restTime = pet.RestTime;
      extract = pet.Extract;
      wearAttrSkinId = pet.AttrSkinId;
      isExtract = pet.IsExtract;
      speedCount = pet.SpeedCount;
      // Runs only when the message carries character data; otherwise the personality type, data
      // and attributes stay as they were.
      if (pet.CharacterFlag_)
      {
        personalityType = pet.Character.Type;
        IsUnlockPetNature = true;
        // pet.Character.Level supplies the per-index key/value pairs for SetPersonalityData.
        SetPersonalityData(personalityType, pet.Character.Level);
        SetPersonalityAttris(pet.Character.Attr);
      }

      if (pet.FightAttsFlag_)
      {
        // Cleared inside the flag check, so a message without the flag leaves the earlier fight
        // attributes in place.
        fightAtts.Clear();
        for (var i = 0; i < pet.FightAtts.Count; i++)
        {
          var type = pet.FightAtts[i].AttrKey;
          var value = pet.FightAtts[i].AttrValue;
          fightAtts[type] = value;
        }
      }

      useItemList.Clear();
      for (var i = 0; i < pet.UseItemList.Count; i++)
      {
        var type = pet.UseItemList[i].AttrKey;
        var value = pet.UseItemList[i].AttrValue;
        useItemList[type] = value;
      }

      equips.Clear();
      for (var i = 0; i < pet.Equips.Count; i++)
      {
        var type = pet.Equips[i].AttrKey;
        var value = pet.Equips[i].AttrValue;
        equips[type] = value;
      }

      // The skill list is copied in message order; duplicates are kept because it is a list.
      skills.Clear();
      if (PathUtils.IsEditor)
      {
        Zero.Log.Zero2("宠物技能数量：" + pet.Skills.Count);
      }

      // Builds a comma-joined skill string with a trailing comma, used only by the editor log
      // below.
      string str = "";

      for (var i = 0; i < pet.Skills.Count; i++)
      {
        skills.Add(pet.Skills[i]);
        str += pet.Skills[i] + ",";
      }

      if (PathUtils.IsEditor)
        Zero.Log.Zero2("====宠物技能：" + str);


      // A null TalentSkill leaves both talentSkillData and unlockGridCount unchanged.
      if (pet.TalentSkill != null)
      {
        talentSkillData.Clear();
        for (int i = 0; i < pet.TalentSkill.SkillList.Count; i++)
        {
          PetTalentSkillData data = new PetTalentSkillData();
          data.SetData(pet.TalentSkill.SkillList[i]);

          talentSkillData.Add(data);
        }

        unlockGridCount = pet.TalentSkill.UnlockGridCount;
      }


      // Must be filled before the attributes loop, which subtracts these values to build
      // originalAttrs and petSubFamilyGuardianAttrs.
      itemAttrs.Clear();
      for (var i = 0; i < pet.ItemAttrs.Count; i++)
      {
        var type = pet.ItemAttrs[i].AttrKey;
        var value = pet.ItemAttrs[i].AttrValue;
        itemAttrs[type] = value;
      }


      // Also has to be ready before the attributes loop, which subtracts it from
      // petSubFamilyGuardianAttrs.
      familyGuardianAttrs.Clear();
      for (var i = 0; i < pet.FamilyGuardianAttrs.Count; i++)
      {
        var type = pet.FamilyGuardianAttrs[i].AttrKey;
        var value = pet.FamilyGuardianAttrs[i].AttrValue;
        familyGuardianAttrs[type] = value;
      }


      // These three maps are rebuilt together so their keys stay aligned with the attributes sent
      // in this message.
      attributes.Clear();
      originalAttrs.Clear();
      petSubFamilyGuardianAttrs.Clear();

      // Example: attribute 500 with item 120 and guardian 30 gives original 380 and sub-guardian
      // 350. Without an item entry, original stays 500 and sub-guardian is 470.
      for (var i = 0; i < pet.Attributes.Count; i++)
      {
        var type = pet.Attributes[i].AttrKey;
        var value = pet.Attributes[i].AttrValue;
        attributes[type] = value;

        petSubFamilyGuardianAttrs[type] = value;

        // Item or guardian keys that are absent from Attributes produce no entry in the derived
        // maps.
        if (itemAttrs.ContainsKey(type))
        {
          originalAttrs[type] = value - itemAttrs[type];
          petSubFamilyGuardianAttrs[type] = petSubFamilyGuardianAttrs[type] -
                                            itemAttrs[type];
        }
        else
        {
          originalAttrs[type] = value;
        }

        if (familyGuardianAttrs.ContainsKey(type))
        {
          petSubFamilyGuardianAttrs[type] = petSubFamilyGuardianAttrs[type] -
                                            familyGuardianAttrs[type];
        }
      }

      baseattrs.Clear();
      for (var i = 0; i < pet.BaseAttrs.Count; i++)
      {
        var type = pet.BaseAttrs[i].AttrKey;
        var value = pet.BaseAttrs[i].AttrValue;
        baseattrs[type] = value;
      }

      predictAttrs.Clear();
      for (var i = 0; i < pet.PredictAttrs.Count; i++)
      {
        var type = pet.PredictAttrs[i].AttrKey;
        var value = pet.PredictAttrs[i].AttrValue;
        predictAttrs[type] = value;
      }

      petCollectAddAttrs.Clear();
      for (var i = 0; i < pet.CollectAttrs.Count; i++)
      {
        var type = pet.CollectAttrs[i].AttrKey;
        var value = pet.CollectAttrs[i].AttrValue;
        petCollectAddAttrs[type] = value;
      }

      attackShows.Clear();
      for (var i = 0; i < pet.AttackShows.Count; i++)
      {
        attackShows.Add(pet.AttackShows[i]);
      }

      skinShows.Clear();
      for (var i = 0; i < pet.SkinShows.Count; i++)
      {
        skinShows.Add(pet.SkinShows[i]);
      }

      equipInfos.Clear();
      for (var i = 0; i < pet.EquipInfos.Count; i++)
      {
        // Each protobuf equip is turned into an EquipItem by FGUIUtils, in message order.
        equipInfos.Add(FGUIUtils.CreateEquipItemData(pet.EquipInfos[i]));
      }

      boomAttrs.Clear();
      for (var i = 0; i < pet.BoomAttrs.Count; i++)
      {
        boomAttrs.Add(pet.BoomAttrs[i]);
      }

      runes.Clear();
      for (int i = 0; i < pet.RuneList.Count; i++)
      {
        PetAttriRuneData data = new PetAttriRuneData();
        data.SetData(pet.RuneList[i]);
        runes.Add(data);
      }

      // Sorting is skipped for 0 or 1 runes, since there is nothing to order.
      if (runes.Count > 1)
      {
        // 排序
        runes.Sort((PetAttriRuneData a, PetAttriRuneData b) =>
        {
          // Comparing b to a sorts in descending order, so higher ItemQiulity comes first and, on
          // ties, boom runes come before the rest. List.Sort is not stable, so runes that tie on
          // both keys may swap.
          int compareQuality = b.ItemQiulity.CompareTo(a.ItemQiulity);
          if (compareQuality != 0) return compareQuality;
          return b.IsBoom.CompareTo(a.IsBoom);
        });
      }

      // A status of 2 raises the equip-ride guide event; any other status raises the get-ride
      // guide event. IsRidePet is false for an id that has no enemy-base config, so no event is
      // raised then.
      if (IsRidePet)
      {
        if (status == 2)
        {
          SpriteGuideModel.Ins.HandleSpriteGuideEvent(
            SpriteGuideType.EquipRidePet, EnemyBaseId, 0);
        }
        else
          SpriteGuideModel.Ins.HandleSpriteGuideEvent(SpriteGuideType.GetRidePet,
            EnemyBaseId, 0);
      }

      // Refilled last, after the guide events have been raised.
      familyPetAttrs.Clear();
      for (int i = 0; i < pet.FamilyPetAttrs.Count; i++)
      {
        var type = pet.FamilyPetAttrs[i].AttrKey;
        var value = pet.FamilyPetAttrs[i].AttrValue;
        familyPetAttrs[type] = value;
      }
    }

    /// <summary>
    /// The body is empty, so this leaves every field unchanged and ignores value.
    /// </summary>
    public void UpdateStatus(int value)
    {
    }

    /// <summary>
    /// Only attributes changes; originalAttrs and petSubFamilyGuardianAttrs keep the values from
    /// the last load.
    /// </summary>
    public void UpdateAttr(int type, int value)
    {
      attributes[type] = value;
    }

    /// <summary>
    /// Returns 0 for a missing type, so a missing type cannot be told apart from a stored 0.
    /// </summary>
    public int GetAttrValue(int type)
    {
      if (attributes.ContainsKey(type) == false)
      {
        return 0;
      }

      return attributes[type];
    }

    /// <summary>
    /// Reads fightAtts, not attributes; a missing type gives 0.
    /// </summary>
    public int GetFightAttrValue(int type)
    {
      if (fightAtts.ContainsKey(type) == false)
      {
        return 0;
      }

      return fightAtts[type];
    }

    /// <summary>
    /// Checks fightAtts, so it pairs with GetFightAttrValue rather than GetAttrValue.
    /// </summary>
    public bool HasAttrValue(int type)
    {
      return fightAtts.ContainsKey(type);
    }

    /// <summary>
    /// A null argument returns early and keeps all current state. Every key is read with no
    /// presence check, so the data must hold all of them. Fields such as wolfStatus, intimacy,
    /// talentSkillData and familyPetAttrs are not read here and keep their prior values.
    /// </summary>
    public void setPetData(JsonData jsonData)
    {
      if (jsonData == null)
        return;
      id = (int)jsonData["Id"];
      enemybaseid = (int)jsonData["EnemyBaseId"];
      name = (string)jsonData["Name"];
      level = (int)jsonData["Level"];
      transmigration = (int)jsonData["Transmigration"];
      // LitJson keeps a number as Int or Long depending on its size, and the explicit cast must
      // match that type. A value such as 3000000000, which is beyond int range, arrives as Long.
      if (jsonData["Exp"].GetJsonType() == JsonType.Long)
      {
        exp = (long)jsonData["Exp"];
      }
      else
      {
        exp = (int)jsonData["Exp"];
      }

      status = (int)jsonData["Status"];
      position = (int)jsonData["Position"];
      loyal = (int)jsonData["Loyal"];
      binding = (int)jsonData["Binding"];
      blood = (int)jsonData["Blood"];
      skillSize = (int)jsonData["SkillSize"];
      wearShow = (int)jsonData["WearShow"];
      createPlayerId = (int)jsonData["CreatePlayerId"];
      createPlayerName = (string)jsonData["CreatePlayerName"];
      masterName = (string)jsonData["MasterName"];
      lockTime = (int)jsonData["LockTime"];
      petFightRank = (int)jsonData["PetFightRank"];
      wearSkinShow = (int)jsonData["WearSkinShow"];
      personalityType = (int)jsonData["PersonalityType"];
      IsUnlockPetNature = (bool)jsonData["IsUnlockPetNature"];
      meltQuality = (int)jsonData["MeltQuality"];

      useItemCount = (int)jsonData["UseItemCount"];


      equips.Clear();
      JsonData attributeJsonData = jsonData["Equips"];
      // JSON object keys are strings, so each key is turned back into the int map key with
      // int.Parse.
      foreach (string key in attributeJsonData.Keys)
      {
        int value = (int)attributeJsonData[key];
        equips[int.Parse(key)] = value;
      }


      skills.Clear();
      JsonData skillJsonData = jsonData["Skills"];
      for (int i = 0; i < skillJsonData.Count; i++)
      {
        skills.Add((int)skillJsonData[i]);
      }


      // Loaded before AttriButes because originalAttrs is computed from it below.
      itemAttrs.Clear();
      JsonData itemAttrsJsonData = jsonData["ItemAttrs"];
      foreach (string key in itemAttrsJsonData.Keys)
      {
        int value = (int)itemAttrsJsonData[key];
        itemAttrs[int.Parse(key)] = value;
      }


      // Taken as stored, not recomputed from attributes as the protobuf loader does.
      petSubFamilyGuardianAttrs.Clear();
      JsonData subFamilyJsonData = jsonData["PetSubFamilyGuardianAttrs"];
      foreach (string key in subFamilyJsonData.Keys)
      {
        int value = (int)subFamilyJsonData[key];
        petSubFamilyGuardianAttrs[int.Parse(key)] = value;
      }

      attributes.Clear();
      originalAttrs.Clear();
      JsonData AttriButesJsonData = jsonData["AttriButes"];
      foreach (string key in AttriButesJsonData.Keys)
      {
        int type = int.Parse(key);
        int value = (int)AttriButesJsonData[key];
        attributes[type] = value;
        // The same split as in the protobuf path, minus the family-guardian step; the protobuf
        // example 500 - 120 gives 380 here too.
        if (itemAttrs.ContainsKey(type))
        {
          originalAttrs[type] = value - itemAttrs[type];
        }
        else
        {
          originalAttrs[type] = value;
        }
      }

      predictAttrs.Clear();
      JsonData predictAttrsJsonData = jsonData["PredictAttrs"];
      foreach (string key in predictAttrsJsonData.Keys)
      {
        int value = (int)predictAttrsJsonData[key];
        predictAttrs[int.Parse(key)] = value;
      }

      fightAtts.Clear();
      JsonData fightAttsJsonData = jsonData["FightAtts"];
      foreach (string key in fightAttsJsonData.Keys)
      {
        int value = (int)fightAttsJsonData[key];
        fightAtts[int.Parse(key)] = value;
      }

      baseattrs.Clear();
      JsonData baseAttrsJsonData = jsonData["BaseAttrs"];
      foreach (string key in baseAttrsJsonData.Keys)
      {
        int value = (int)baseAttrsJsonData[key];
        baseattrs[int.Parse(key)] = value;
      }

      attackShows.Clear();
      JsonData AttackShowsJsonData = jsonData["AttackShows"];
      for (int i = 0; i < AttackShowsJsonData.Count; i++)
      {
        attackShows.Add((int)AttackShowsJsonData[i]);
      }


      boomAttrs.Clear();
      JsonData boomAttrsJsonData = jsonData["BoomAttrs"];
      for (var i = 0; i < boomAttrsJsonData.Count; i++)
      {
        boomAttrs.Add((int)boomAttrsJsonData[i]);
      }


      // Rebirth data is read only when transmigration is exactly 1; otherwise petBeForeRebirthData
      // keeps any earlier value.
      if (transmigration == 1)
      {
        PetBeForeRebirthData petData = new PetBeForeRebirthData();
        petData.setPetData(jsonData["PetBeForeRebirth"]);
        petBeForeRebirthData = petData;
      }


      equipInfos.Clear();
      JsonData EquipInfosJsonData = jsonData["EquipInfos"];
      for (int i = 0; i < EquipInfosJsonData.Count; i++)
      {
        // Each entry becomes a fresh EquipItem through its pet-equip JSON reader.
        EquipItem itemData = new EquipItem();
        itemData.setPetEquipJsonBagItemData(EquipInfosJsonData[i]);
        equipInfos.Add(itemData);
      }

      personalityAttris.Clear();
      JsonData personalityAttrsData = jsonData["PersonalityAttris"];
      foreach (string key in personalityAttrsData.Keys)
      {
        int value = (int)personalityAttrsData[key];
        personalityAttris[int.Parse(key)] = value;
      }

      runes.Clear();
      JsonData runeListData = jsonData["Runes"];
      // Runes keep their JSON order here, since no sort follows this loader.
      for (int i = 0; i < runeListData.Count; i++)
      {
        PetAttriRuneData data = new PetAttriRuneData();
        data.SetData(runeListData[i]);
        runes.Add(data);
      }
    }
  }

  /// <summary>
  /// Each key that setPetData(JsonData) reads has a field of the same name here.
  /// </summary>
  class PetSendData
  {
    public int Id;
    public int EnemyBaseId;
    public string Name;
    public int Level;
    public int Transmigration;
    public long Exp;
    public int Status;
    public int Position;
    public int Loyal;
    public int Binding;
    public int Blood;
    public int SkillSize;
    public int WearShow;
    public int CreatePlayerId;
    public string CreatePlayerName;
    public string MasterName;
    public int LockTime;
    public int PetFightRank;
    public int WearSkinShow;
    public int PersonalityType;
    public int MeltQuality;
    public int UseItemCount;


    /// <summary>
    /// These collections are assigned the PetData instances themselves, so a later load of that
    /// PetData changes what they hold.
    /// </summary>
    public Dictionary<int, int> Equips;
    public List<int> Skills;
    public Dictionary<int, int> AttriButes;
    public Dictionary<int, int> BaseAttrs;
    public Dictionary<int, int> PredictAttrs;
    public Dictionary<int, int> ItemAttrs;
    public Dictionary<int, int> PetSubFamilyGuardianAttrs;
    public Dictionary<int, int> FightAtts;
    public List<int> BoomAttrs;
    public List<int> AttackShows;
    public List<PetSendEquipData> EquipInfos;
    public ProtoVO.PBPetBeforeRebirth PetBeForeRebirth;
    public bool IsUnlockPetNature;
    public Dictionary<int, int> PersonalityAttris;
    public List<PetAttriRuneData> Runes;


    /// <summary>
    /// A null argument leaves every field as it was. Only EquipInfos is rebuilt as a new set of
    /// PetSendEquipData; the other collections are shared references.
    /// </summary>
    public void setPetData(PetData data)
    {
      if (data != null)
      {
        Id = data.Id;
        EnemyBaseId = data.EnemyBaseId;
        Name = data.Name;
        Level = data.Level;
        Transmigration = data.Transmigration;
        Exp = data.Exp;
        Status = data.Status;
        Position = data.Position;
        Loyal = data.Loyal;
        Binding = data.Binding;
        Blood = data.Blood;
        SkillSize = data.SkillSize;
        WearShow = data.WearShow;
        CreatePlayerId = data.CreatePlayerId;
        CreatePlayerName = data.CreatePlayerName;
        MasterName = data.MasterName;
        LockTime = data.LockTime;
        PetFightRank = data.PetFightRank;
        Equips = data.Equips;
        Skills = data.Skills;
        AttackShows = data.AttackShows;
        AttriButes = data.AttriButes;
        BaseAttrs = data.BaseAttrs;
        PetSubFamilyGuardianAttrs = data.PetSubFamilyGuardianAttrs;
        PetBeForeRebirth = data.PetBeForeRebirth;
        WearSkinShow = data.WearSkinShow;
        PersonalityType = data.PersonalityType;
        IsUnlockPetNature = data.IsUnlockPetNature;
        ItemAttrs = data.ItemAttrs;
        BoomAttrs = data.BoomAttrs;
        MeltQuality = data.MeltQuality;
        UseItemCount = data.UseItemCount;
        PredictAttrs = data.PredictAttrs;
        Runes = data.Runes;
        FightAtts = data.FightAtts;
        PersonalityAttris = data.PersonalityAttris;

        // The existing list is reused when present, so repeated calls do not pile up old entries.
        if (EquipInfos != null)
        {
          EquipInfos.Clear();
        }
        else
        {
          EquipInfos = new List<PetSendEquipData>();
        }

        for (int i = 0; i < data.EquipInfos.Count; i++)
        {
          PetSendEquipData equipData = new PetSendEquipData();
          equipData.setPetSendEquipData(data.EquipInfos[i]);
          EquipInfos.Add(equipData);
        }
      }
    }
  }

  /// <summary>
  /// Holds one equip item as plain public fields for PetSendData.EquipInfos.
  /// </summary>
  class PetSendEquipData
  {
    public int Id;
    public int Count;
    public int Bind;
    public int ConfigId;
    public Dictionary<int, int> Attr;
    public Dictionary<int, int> ExtraAttrs;
    //可追加附加属性


    public void setPetSendEquipData(EquipItem data)
    {
      // Copies Id, Count, Bind, ConfigId and Attr from the EquipItem; data must not be null,
      // because its members are read directly.
      Id = data.Id;
      Count = data.Count;
      Bind = data.Bind;
      ConfigId = data.ConfigId;
      Attr = data.Attr;
    }
  }
}
