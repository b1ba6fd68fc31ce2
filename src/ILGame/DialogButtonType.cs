/*
 * Gives each dialog button action a fixed integer code. Members are not sorted by value, so only
 * the explicit numbers matter, never their position. Three Min and Max pairs bound ranges of event
 * codes, and each pair is followed by a MoveToAdventureNPC member whose value lies just past its
 * range. Some entries carry their own notes, and MainTask is set apart from the activity-based
 * codes.
 */
using ILGame;

namespace ILGame
{
    /// <summary>
    /// Values cluster in blocks, such as 116001-116018 and 300001-300012, but the declaration order
    /// mixes the blocks.
    /// </summary>
    public enum DialogButtonType
    {
        ClanStatueUpdateReq = 1,
        NpcEventReq = 200003,
        OpenClanApplyPanelReq = 116001,
        ClanPkTransPanelReq = 116002,
        ClanPkScoreListReq = 116003,
        OpenRuleDescriptionView = 116004,
        ClanGiftTakeReq = 116014,
        ClanStatueDesc1 = 116015,
        ClanStatueDesc2 = 116016,
        ClanStatueDesc3 = 116017,
        ClanStatueDesc4 = 116018,
        OpenComposeView = 127002,
        OpenSmithingView = 127001,
        OpenEdgeCultivateView = 127003,
        OpenArtifactWindow = 127004,
        MatchPkOne = 303001,
        MatchPkMore = 303002,
        OpenEconomicView = 303003,
        Scrimmage = 300001,
        FetterFight = 300002,
        KingWar = 300003,
        ClanWarSingle = 300010,
        ClanWarDouble = 300011,
        ClanWarFiv = 300012,
        CrossWar = 303010,
        PetCanEvolution = 801001,
        PetAttrChange = 801003,
        PetEquipExChange = 801004,
        PetAbsorbView = 8010001,
        CollectShop = 803002,
        ClanBossBattle = 116301,
        OpenAdventureView = 212100,
        /// <summary>
        /// Counting both ends, 212101 to 212112 spans 12 codes.
        /// </summary>
        AdventureNpcEventMin = 212101,
        AdventureNpcEventMax = 212112,
        MoveToAdventureNPC212000 = 212200,       
        ReceiveHolidayGif = 104010,
        GetNextHolidayGift = 104011,
        FishingStart = 104411,
        AdventureSingle = 310100,
        /// <summary>
        /// Counting both ends, 310101 to 310136 spans 36 codes.
        /// </summary>
        AdventureSingleEventMin = 310101,
        AdventureSingleEventMax = 310136,
        MoveToAdventureNPC310000 = 310200,
        OpenMarshView = 500100,
        /// <summary>
        /// Counting both ends, 500101 to 500180 spans 80 codes.
        /// </summary>
        ElementCopyNpcEventMin = 500101,
        ElementCopyNpcEventMax = 500180,
        MoveToAdventureNPC500001 = 500200,
        SpecialNPC = 130001,
        GlodCupStatueDesc1 = 116411,
        PetSkillLearn = 116412,
        FreePointReset = 116413,
        CancelGangTask = 200005,//取消帮派任务
        OpenFoundWindow = 2005011,
        OpenUnbindingWindow = 2005023, //打开联盟解绑
        QuitBrawlPKWindow = 2005024, //退出天下第一比武PK
        QuitFamilyBattleWindow = 2005025, //退出家族战PK
        OpenEquipInherit=747087,//打开装备传承界面
        ChallengeWorldBoss = 116401,//跳转世界BOSS-前往挑战
        WorldBossRewardPreview = 116402,//跳转世界BOSS-奖励预览
        ChallengeWorldMonster = 116403,//跳转世界活动BOSS-前往挑战
        WorldMonsterRewardPreview = 116404, //跳转世界活动BOSS-奖励预览
        SwitchKillersTeam = 127008,//切换杀手一号阵容
        NoviceTrialEnter = 127005,//进入新手试玩
        NoviceTrialExplain = 127006,//新手试玩说明
        NoviceTrialStart = 127007,//开始试玩
        NoviceTrialEnd = 127009,//结束试玩
        MainTask = 1000,//主线任务专属，不属于任何活动对应的资源ID
    }
}
