/// <summary>
/// Defines the UI enums: window layers, window lifetime models, show and hide commands, main-view
/// button ids, map item kinds, window-open commands, special guide nodes, tip kinds, compose
/// selections and danmu styles. Every value is explicit, and several enums leave gaps or are not
/// sorted, so code has to compare by member or by exact number, never by position.
/// </summary>
public enum EUILayer
{
    /// <summary>
    /// Layers are numbered 1 to 6 in declaration order.
    /// </summary>
    Buttom = 1,
    Middle = 2,
    Top = 3,
    PopUp = 4,
    HUD = 5,
    Guide = 6,
}

/// <summary>
/// Normal is 0, so a default EUILiveModel field holds Normal.
/// </summary>
public enum EUILiveModel
{
    Normal = 0,
    HideDispose = 1,
    Forever = 2,
}

public enum EWindowCommandType
{
    Show = 0,
    Hide = 1,
}

public enum MainViewBtnNewType
{
    /// <summary>
    /// None is -1 rather than 0, so a default-initialised field holds 0, which no member names.
    /// </summary>
    None = -1,
    Guide = 301,
    AttrTips = 300,
    GuidePetMap = 302,
    Comunity = 5,
    Mail = 6,
    Ranking = 7,
    Partner = 8,
    Family = 9,
    Pet = 10,
    Setting = 11,
    WattchBattle = 12,
    BattleRecord = 13,
    Friend = 14,
    HangUp = 15,
    Bag = 16,
    /// <summary>
    /// Values 500 to 511 form one block. Other values fall in bands such as 3999-4016 and 200-225.
    /// </summary>
    LuckLotter = 500,
    NewHandOdds = 501,
    WeeklyCard = 502,
    LimitGift = 503,
    LimitVipGift = 504,
    HolidayGift = 505,
    DouyinDesktop = 506,
    DouyinSidebar = 507,
    ExclusiveVip = 508,
    CarefullySelect = 509,
    OutOfPrintFirstRecharge = 510,
    LimitedTimeGiftNew = 511,
    Everyday = 20,
    Trade = 22,
    WorldBoss = 21,
    FirstCharge = 50,
    Copy = 60,
    FamilyBattle = 61,
    DargonActivity = 62,
    BrawIPK = 63,
    OnePiecsBoss = 64,
    Chief = 65,
    Tribe = 66,
    Answer = 153,
    OtherServerCommunity = 160,
    QuarterlyGameBattle = 161,
    GoldActivity = 3999,
    Sign = 4000,
    Vip = 4001,
    Shop = 4002,
    Lottery = 4003,
    LimitActivity = 4004,
    JuneLottery = 4005,
    Preferential = 4006,
    CollectShop = 4007,
    Treasure = 4008,
    MonthCard = 4009,
    Anniversary = 4010,
    LotteryMonthCard = 4011,
    Chronicle = 4012,
    PerpetualActivities = 4013,
    PetExchange = 4014,
    WarMakesButton = 4015,
    Stall = 4016,
    EquipBuild = 3000,
    Activity = 200,
    Plays = 201,
    PvpButton = 202,
    Guides = 203,
    Chat = 211,
    QuarterlyGame = 220,
    QualifyingGame = 221,
    pvpMelee = 222,
    pvpCustom = 223,
    pvpSoul = 224,
    pvpEatingChick = 225,
    TaskCompenont = 1000,
    ChatCompenont = 1001,
    HeadCompenont = 1002,
    GuideClass = 2000,
    CommonService = 2001,
    Question = 2002,
    /// <summary>
    /// Collectors, 1003, is declared last even though its number follows the 1000-1002 components.
    /// </summary>
    Collectors = 1003,
}

/// <summary>
/// Npc is 0, so an unset MapItemType reads as Npc.
/// </summary>
public enum MapItemType
{
    Npc = 0,
    ImportantNpc = 1,
    Teleport = 2,
}

/// <summary>
/// Commands fall in bands 1000-1036, 2001-2013, 3001-3021 and 4001-4004, with gaps inside them; for
/// example, 1018 to 1020 have no name.
/// </summary>
public enum OpenWindowTypeCommand
{
    Bag = 1000,
    EquipForge = 1001,
    DiamondShop = 1002,
    BindDiamondShop = 1003,
    Market = 1004,
    LuckyCard = 1005,
    SpiritBox = 1006,
    LuckyShop = 1007,
    PowerShop = 1008,
    FirstRecharge = 1009,
    RoleWindow = 1010,
    EquipIdentify = 1011,
    EquipStrengthen = 1012,
    EquipReset = 1013,
    PetWindow = 1014,
    Answer = 1015,
    DailyCheckIn = 1016,
    DargonActivity = 1017,
    BagComposeView = 1021,
    UseSelectTarget = 1030,
    TreasureCourtWindow = 1032,
    UseSelectBindItemTarget = 1034,
    UseSpecialItemUnbindView = 1035,
    UsePetUpLevelItemSelectView = 1036,
    NatureAttrSetView = 2001,
    UseSelectCount = 2002,
    SelectGiftView = 2005,
    ResetAttrTips = 2006,
    BagSpecialPetChoiceView = 2009,
    ChatSendView = 2010,
    PracticeWindow = 2011,
    PetNatureWindow = 2012,
    LargeChatSendView = 2013,
    DaliyWindow = 3001,
    SpiritTowerWindow = 3002,
    WorldMapGetPetWindow = 3003,
    CookingWindow = 3004,
    ChiefFightWindow = 3005,
    ChiefMapWindow = 3006,
    QuarterlyGameWindow = 3007,
    EmiratesSupremacyWindow = 3008,
    FamilyWindow = 3009,
    BrawIPKWindow = 3010,
    HonorShop = 3011,
    VipLimitShop = 3012,
    PetExchange = 3013,
    PracticeButton = 3014,
    PartnerWindow = 3015,
    OptionalGift = 3016,
    EquipPlaceOfOriginMap = 3017,
    EquipMaterialsHaveAccess = 3018,
    PetAbsorbSelect = 3019,
    CollectionShopNew = 3020,
    LimitActivityNew = 3021,
    TaskWindow = 4001,
    LevelMap = 4002,
    PetReincarnation = 4003,
    YuushaCopy = 4004,
}

/// <summary>
/// None is 0, so a default value means no special node.
/// </summary>
public enum SpecialGuideNode
{
    None = 0,
    MainWindowLeft = 1,
    BattleItemList = 2,
    PartnerList = 3,
}

/// <summary>
/// Nil is 0, the default, and PetStone is 1.
/// </summary>
public enum UseItemTipsNewType
{
    Nil = 0,
    PetStone = 1,
}

/// <summary>
/// Members run from 0 to 16 with no gaps, and Nil, at 0, is the default.
/// </summary>
public enum ComposeSelectType
{
    Nil = 0,
    ItemCompound = 1,
    EquipUpgrade = 2,
    EquipConciseEntries = 3,
    EquipGem = 4,
    EquipBuild = 5,
    EquipReset = 6,
    EquipGemCompound = 7,
    PetCompound = 8,
    PetReheat = 9,
    PetReheatOperate = 10,
    GuoQingDrawing = 11,
    EquipEdgeUpgrade = 12,
    EquipEdgeGem = 13,
    EquipArtifactDevelop = 14,
    EquipInheritEntry = 15,
    ArtifactAssimilate = 16,
}

/// <summary>
/// Members run from 0 to 5 with no gaps, and Normal, at 0, is the default.
/// </summary>
public enum DanmuType
{
    Normal = 0,
    Advanced = 1,
    Top = 2,
    Bottom = 3,
    Colorful = 4,
    Special = 5,
}
