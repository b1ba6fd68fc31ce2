/// <summary>
/// Defines the numeric codes used in battle: attribute kinds, per-action attribute fields, element
/// types, report commands and their sub-commands, sources of magic and selection, player commands,
/// and target-selection filters. Every member is given an explicit value, so casts to and from int
/// use those numbers, not the declaration order. Some members share a value, and a cast then yields
/// a single value that compares equal to every name with that number.
/// </summary>
public enum AttriTypeEnum
{
    Default = 0,
    BaseAttr = 1,
    ResistAttr = 2,
}

/// <summary>
/// Codes fall in bands 101-102, 301-309 and 401-428, with gaps such as 409 and 415, so they cannot
/// serve as contiguous indexes.
/// </summary>
public enum BattleAttributeType
{
    playerExp = 101,
    playerLv = 102,
    sourceIndex = 301,
    destinationIndex = 302,
    sourceHp = 303,
    sourcePetHp = 304,
    sourceMp = 305,
    destinationHp = 306,
    destinationPetHp = 307,
    destinationMp = 308,
    defense = 309,
    peopleAtkDamage = 401,
    petAtkDamage = 402,
    peopleCrit = 403,
    petCrit = 404,
    peopleDodge = 405,
    petDodge = 406,
    catchResult = 407,
    escapeResult = 408,
    peopleAddBlood = 410,
    petAddBlood = 411,
    counter = 412,
    miss = 413,
    deductMp = 414,
    guardian = 416,
    peopleBuffDeductHp = 417,
    petBuffDeductHp = 418,
    travelPartner = 419,
    lightMirrorAgainst = 420,
    playerDeductMp = 421,
    deductHpOrder = 422,
    addMp = 423,
    diaup = 424,
    /// <summary>
    /// Shares 425 with petEnterResult, so a value of 425 compares equal to both names.
    /// </summary>
    petEnterOut = 425,
    // The pet processors read the enter or exit result under this name; 0 means it failed.
    petEnterResult = 425,
    hitReturn = 426,
    peopleHitReturn = 427,
    petHitReturn = 428,
}

public enum BattlePropertyType
{
    None = 0,
    Earth = 1,
    Water = 2,
    Wind = 3,
    Fire = 4,
}

/// <summary>
/// Report commands run from 101 to 125 with no gaps.
/// </summary>
public enum BattleReportCommand
{
    Enter = 101,
    Atk = 102,
    Defense = 103,
    Die = 104,
    DieOut = 105,
    JointAttack = 106,
    EscapeSuccess = 107,
    EscapeFail = 108,
    CatchPetSuccess = 109,
    CatchPetFail = 110,
    PetIn = 111,
    PetOut = 112,
    StreStrengthening = 113,
    UseSkillForAllTeamer = 114,
    UseSkillForOneTeamer = 115,
    UseSkillForAllEnemy = 116,
    UseSkillForOneEnemy = 117,
    UseItemForTeam = 118,
    UseItemForOne = 119,
    ChangeEqupt = 120,
    PetUsePublicSkill = 121,
    PetUseSkill = 122,
    PetNoNo = 123,
    Online = 124,
    RoundStart = 125,
}

public enum BattleSubCmd
{
    /// <summary>
    /// Sub-commands run from 101 to 123 with no gaps.
    /// </summary>
    capTrue = 101,
    syncAttack = 102,
    hit = 103,
    bowHit = 104,
    escape = 105,
    effect = 106,
    damageToHp = 107,
    removeDeBuff = 108,
    companions = 109,
    fadeOut = 110,
    proSkill = 111,
    boomerang = 112,
    petInOut = 113,
    nextEquipment = 114,
    guard = 115,
    nix = 116,
    // Sub-commands of the spell, combined-attack, pet and pet-skill processors.
    spell = 117,
    pk = 118,
    inPet = 119,
    skill = 120,
    noSkill = 121,
    assistment = 122,
    tierDefence = 123,
}

namespace ILGame
{
/// <summary>
/// Declared inside ILGame, unlike its neighbours, so code outside that namespace must write
/// ILGame.MagicType or import the namespace.
/// </summary>
public enum MagicType
{
    Recovery = 1,
    Ressurect = 2,
    StatusRecovery = 3,
    StatusChange = 4,
    OtherRecovery = 5,
    AttReverse = 6,
    FieldAttChange = 7,
    MagicDef = 8,
    ResAndDef = 9,
    OverRound = 10,
    IncessantRecoveryHp = 11,
    // Source of a battle target selection (Hot_BattleMgr.BeginSelectBattleTarget)
    ActiveSkill = 12,
    PetSkill = 13,
    BagItem = 14,
}
}

/// <summary>
/// Values are not in declaration order and 4 is unused. Help and GetPet are both 3, so a received 3
/// cannot tell them apart, and ToString may return either name.
/// </summary>
public enum SelectCommand
{
    Nono = 0,
    Attack = 1,
    Skill = 2,
    Help = 3,
    PetAttack = 9,
    Defense = 5,
    GetPet = 3,
    CallPetInOut = 7,
    UseItem = 6,
    Escape = 8,
    AutoBattle = 10,
    PetSkill = 11,
}

public enum Hot_SelectFilter
{
    Self = 1,
    Party = 2,
    Enemy = 3,
    All = 10,
    ExcludeTeam = 100,
}

public enum Hot_SelectIsDie
{
    isunr = 0,
    isDie = 1,
}

public enum Hot_SelectIsOneself
{
    isfalse = 0,
    istrue = 1,
    isplayerfalse = 2,
    isplayertrue = 3,
}

public enum Hot_SelectTargetType
{
    SingleTarget = 1,
    SingleFigure = 2,
    SinglePet = 3,
    SingleRow = 4,
    SingleForce = 5,
    WholeUnits = 10,
}
