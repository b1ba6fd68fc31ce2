/*
 * Declares enumerations that name integer codes for rankings, team members, NPCs, items, quality,
 * equipment slots, warning dialogs, entities, friend operations, connections, world objects,
 * tasks, game state and language. None of them carries logic; wherever a member is given a number
 * explicitly, that number is the contract. A member without a number takes the previous value plus
 * one, so inserting or reordering such a member renumbers every later one up to the next explicit
 * value. Several enums start at 1 or higher, which leaves default(T), zero, without a name.
 */
using System;

namespace ILGame
{
    #region Enum define
    /// <summary>
    /// Values are explicit and sparse: 7, 8, 17 and 21 are absent and nothing lies between 31 and
    /// 50, so the members do not form a dense range to index by.
    /// </summary>
    public enum RankingType
    {
        Tower           = 4,//怪物塔层数排行榜
        ArenaRanking    = 5,//争霸擂台排行榜
        theBraveCopyRanking = 6, //单人副本排行榜
        EventsRankIntegralRanking = 9, //单人活动积分排行榜
        Arena_Pvp_1v1 = 10, //本服PVP - 传统1V1竞技
        Arena_CrossPvp_1v1 = 11, //跨服PVP - 传统1V1竞技
        Arena_Pvp_2v2 = 12, //本服PVP - 传统2V2竞技
        Arena_CrossPvp_2v2 = 13, //跨服PVP - 传统2V2竞技
        Arena_Pvp_5v5 = 14, //本服PVP - 传统5V5竞技
        Arena_CrossPvp_5v5 = 15, //跨服PVP - 传统5V5竞技
        EventsRankIntegralRanking_Cross = 16, //跨服活动积分排行榜
        ChiefOne = 18,  //要点一排行榜
        ChiefTwo = 19,  //要点二排行榜
        ChiefThree = 20,    //要点三排行榜
        ImpactFortCopy = 22,    //攻城战副本排行榜
        GlodCup = 23,       // 金币杯排行榜
        PetCollect = 24,    //宠物图鉴积分排行榜
        PetHorsemanship = 25,   //宠物马术积分排行榜
        PetCultivate = 26,  //宠物历练积分排行
        FamilyBossDamServer = 27,   //家族Boss伤害排行
        BrawIPK1V1 = 28, //本服PVP - 乱斗竞技1V1
        BrawIPK2V2 = 29, //本服PVP - 乱斗竞技2V2
        BrawIPK5V5 = 30, //本服PVP - 乱斗竞技5V5
        theBraveRoundRanking = 31,//单人副本排行榜
        BrawIPK3V3 = 50, //本服PVP - 乱斗竞技3V3
    }

    /// <summary>
    /// Codes run from 11 to 18; zero and 1 to 10 are unnamed.
    /// </summary>
    public enum TeamMemberType
    {
        PLAYER = 11, //玩家
        PET = 12,    //宠物
        ENEMY = 13,  //对手
        DROPS = 14,  //掉落物
        NPC = 15,    //NPC
        STALL = 16,  //摆摊
        PARTNER = 17,//战队成员
        ROBOT = 18, // 机器人
        /// <summary>
        /// Alias for PARTNER with value 17; the two compare equal, and a switch that lists both as
        /// case labels will not compile.
        /// </summary>
        Partner = PARTNER,
    }

    //自动查找路径NPC 类型
    public enum NpcChatType
    {
        /// <summary>
        /// Members are unnumbered, so TALK is 0 and SideTask is 12 by position.
        /// </summary>
        TALK,
        FIGHT,
        DIG,
        METERMPSYCHOSIS,
        ADD,
        EVENT,
        MAIN_LINE,
        DIALOG,
        CUSTOMIZED, // 自定义
        WorldBoss,  // 世界Boss
        WorldMonster,// 世界怪物
        WorldPlayerStatue, //全服玩家雕像特殊功能npc
        SideTask  // 支线
    }

    public enum NpcType
    {
        /// <summary>
        /// Unnumbered members count up from npc_null = 0, so npcgen_timeman ends at 24; the pinned
        /// values below skip 25, 30 and 63.
        /// </summary>
        npc_null,
        npcgen_warpman,
        npcgen_warp,
        npcgen_savepoint,
        devilpk,
        sb_dou,
        changeevent,
        npcgen_shop,
        npcgen_man,
        npcgen_healer,
        npcgen_winhealer,
        npcgen_charm,
        npcgen_petshop,
        npcgen_signboard,
        npcgen_dengon,
        npcgen_poolitemshop,
        transman,
        ITEMCHANGE,
        ProfessionShop,
        FreePetSkill,
        npcgen_petskillshop,
        npc_petfusion,
        windowman,
        npcgen_limitshop,
        npcgen_timeman,
        /// <summary>
        /// Pinned to 26, leaving 25 unused; familyman through GambleBank follow as 27 to 29.
        /// </summary>
        luckyman = 26,
        familyman,
        bankman,
        GambleBank,
        /// <summary>
        /// Pinned to 31, skipping 30; war_1 becomes 32 and the list counts on to immediate_battle
        /// at 62.
        /// </summary>
        petskillshop = 31,
        war_1,
        npcgen_fmwarpman,
        temp_warpman,
        transfer_point,
        activity_202,
        npc_giveBuff,
        activity_201,
        activity_200,
        activity_207,
        activity_208,
        trans_700,
        npcgen_warpman116,
        rebirth_point,
        activity001,
        activity_107000,
        stone_identify,
        npcgen_warpman303,
        npcgen_warpman300,
        pet_evolution801,
        boos_war_1,
        activity116310,
        activity_211,
        eventNpc,
        giftpackage_104400,
        activity_212000,
        activity_212,
        activity_310000,
        activity_320000,
        activity_1300,
        gang_battle,
        immediate_battle,
        /// <summary>
        /// Pinned to 64, skipping 63; every member after this counts up from here, so adding one
        /// mid-list shifts every later code down to BattleObelisk.
        /// </summary>
        trace_battle = 64,
        elf_battle,
        runingBattle_Npc,
        duelranking,
        xievent,
        bus,
        npc_newnpcman,
        Jigsaw,
        npc_alldoman,
        npcgen_fmdengon,
        npcgen_stoneserviceman,
        riderman,
        manorsman,
        npcgen_fmpkcallman,
        npcgen_fmhealer,
        fmletter,
        npcgen_fmpkman,
        npcgen_mic,
        scheduleman,
        angelfire,
        magiccard,
        temp_auc,
        temp_circleman,
        action_catchpet,
        temp_giveman,
        temp_clansman,
        pigyear,
        temp_newdrg,
        npcgen_janken,
        Itemup,
        enemy_cmpman,
        temp_ambassador,
        event69_13,
        npcgen_action,
        airplane,
        temp_doraeimo,
        temp_springtrans,
        action_TFine,
        event81_3f,
        saveking2pk,
        event83_18,
        ev88_02,
        ev88_05,
        ev88_07,
        NPC_GambleMaster,
        NPC_GambleRoulette,
        petracemaster,
        petracepet,
        bigsmallmaster,
        frecos,
        koberoll,
        npc_commandpicture,
        mystery,
        sin,
        bluestrong,
        petshop,
        exchangeman,
        npcgen_quiz,
        npc_checkman,
        npc_transmigration,
        pool,
        punishman,
        addexpman,
        npcgen_mugon,
        fishing_104410,
        activity_900000,
        tribe_flag,
        tribe_material,
        tribe_resurrection,
        tribe_flag_dress,
        activity_700000,
        businessman,
        reset_point,
        restrainNpc,           //克制npc
        elfNpc,           //四季精灵NPC
        mainTask_gang,        //主线黑帮战npc
        sideTask_gang,		//支线黑帮战Npc
        runeRoninBattle,     //符文浪人战斗
        qixiBirdBattle,       //七夕鸟巢战斗
        qixiBirdLeave,       //七夕鸟巢离去
        qixiBirdGift,        //七夕鸟巢赠送
        NationalHorseBattle,  //国庆骏马战斗
        NationalHorseLeave,  //国庆骏马离去
        NationalHorseGift,  //国庆骏马赠送
        FamilyEliteMonster, //家族精英怪
        WorldBoss,  //世界BOSS
        WorldMonster,   //世界怪物
        WorldPlayerStatue, //全服玩家雕像
        Nationalparade,  //国庆大游行
        NoviceTrial,  //抄墓试炼npc
        sideTaskNpc, //支线
        monster,
        waylay,
        BattleObelisk,
    }

    //道具ID
    public enum ItemID
    {
        /// <summary>
        /// All eleven values are distinct, so casting an int maps to at most one name here.
        /// </summary>
        luckyCard = 209000, //幸运卡
        petTurnID = 4012,
        petTurnID2 = 7182,
        treasureMap = 200000,
        kingOfTheElves = 1605,  //精灵王之戒
        buluEndTaskId = 8000001,
        buluEndNpcId = 800000,  //卜鲁终极挑战的npc
        smallBuluId = 1371,    //小卜鲁
        smallBuluLimitLevel = 120,//使用限制等级
        petLottery  = 209001,   // 宠物抽奖卡
        petCompound = 209002,   // 宠物超进化合成卡
    }

    // 品质
    public enum QualityType
    {
        /// <summary>
        /// Grey is 0 and each following colour adds one, up to Red_High at 6.
        /// </summary>
        Grey,       //白色
        Green,      //绿色
        Blue,       //蓝色
        Purple,     //紫色
        Yellow,     //黄色
        Red,        //红色
        Red_High,   //高阶红色
        /// <summary>
        /// None is 7, the largest value, so a range test such as quality &gt;= Red (5) is also true
        /// for None.
        /// </summary>
        None,       //无品质颜色
    }

    public enum EquipPos
    {
        Equip = 1,       // 武器
        Clothes = 2,     // 护甲
        Head = 3,        // 头盔
        UpJewelry = 4,   // 上饰品
        DownJewelry = 5,  // 下饰品
        /// <summary>
        /// Same value 4 as UpJewelry; converting 4 back to a name may give either, and switch case
        /// labels cannot list both.
        /// </summary>
        JewelryPosition = UpJewelry,  // placeApparel of both jewelry slots
        AntiquesSurrender = 6,  // 古董
        RanOre = 7,       // 陨矿
        WeaponDebris = 8, // 武器碎片
    }

    /// <summary>
    /// YesOrNo is 0 and Sure is 1, unlike WarningButton where Sure is 0, so casting between the two
    /// enums does not keep names.
    /// </summary>
    public enum WarningMode
    {
        YesOrNo,
        Sure
    }

    public enum WarningButton
    {
        Sure,
        Yes,
        No,
        Close,
    }

    public enum EntityType
    {
        Player = 0,         // 玩家
        OtherPlayer = 1,    // 其他玩家
        Monster = 2,        // 怪物
    }

    public enum EntityState
    {
        Idle = 0,           // 站立
        Walk = 1,           // 走
        Attack = 2,         // 普通攻击
        Skill = 3,          // 技能
        Hurt = 4,           // 受伤
        Dead = 5,           // 死亡
    }

    /// <summary>
    /// None is 0; values 1 to 4 are the straight directions and 5 to 8 the diagonal strafes.
    /// </summary>
    public enum EntityMoveDirection
    {
        None = 0,
        Forward = 1,
        Backward = 2,
        StrafeLeft = 3,
        StrafeRight = 4,
        StrafeForwardLeft = 5,
        StrafeForwardRight = 6,
        StrafeBackLeft = 7,
        StrafeBackRight = 8,
    }

    /// <summary>
    /// Codes 0 to 4, with APPLY as the default value.
    /// </summary>
    public enum FriendOpType
    {
        APPLY  = 0,
        ACCEPT = 1,
        REJECT = 2,
        DELETE = 3,
        BLACK  = 4,
    }

    /// <summary>
    /// Starts at 1, so default(TcpType) equals no named connection kind.
    /// </summary>
    public enum TcpType
    {
        TcpGame = 1,
        TcpWorld = 2,
        TcpLockStep = 3,
        TcpTeam = 4,
    }

    public enum GThingType
    {
        thing = 0,      //基础类
        gRole = 1,      //主角类
        player = 2,     //玩家类
        monster = 3,    //怪物类
        npc = 4,        //NPC类
        pet = 5,        //宠物类
        transferPoint = 6,   //传送门类
        /// <summary>
        /// Values jump from 6 to 98, 99 and 100, leaving 7 to 97 unnamed between them.
        /// </summary>
        pendant = 98,   //挂件类
        drop = 99,      //掉落类
        cursor = 100,   //光标类
    }

    /// <summary>
    /// Numbered 1 to 6; zero is not a named task kind.
    /// </summary>
    public enum TaskTransEnum
    {
        NewTask = 1,
        KillMonsterTask = 2,
        PetTransTask = 3,
        BuluTask = 4,
        GuideTask = 5,
        SideTask = 6,
    }

    /// <summary>
    /// Implicit values 0 to 3, so Init is the default.
    /// </summary>
    public enum GameState
    {
        Init,
        Login,
        Game,
        ReLogin,
    }

    /// <summary>
    /// None is 0, so an unset value equals None.
    /// </summary>
    public enum MultilingualType
    {
        None        = 0,    // 自动
        Traditional = 1,    // 繁体
        English     = 2,    // 英文
        Japanese    = 3,    // 日文
        Korean      = 4,    // 韩文
    }

    #endregion

}
