namespace ILGame
{
    /// <summary>
    /// These values are not sequential (18, 19, 22, 23), so they cannot be used as indexes and must
    /// match their numbers exactly.
    /// </summary>
    public enum ActivityDropsBattleType
    {
        Cultivation = 18,
        Strike = 19,
        BraveLand = 22,
        PetNature = 23,
    }

    /// <summary>
    /// None is 0, so a freshly initialised field reads as None.
    /// </summary>
    public enum ActivityRewardState
    {
        None = 0,
        GetEnable = 1,
        GetPassed = 2
    }

    /// <summary>
    /// Gaps such as 30 to 33, 44 and 59 are unassigned. New members need a number no other member
    /// uses.
    /// </summary>
    public enum ActivityType
    {
        None = 0,//无意义

        FirstRecharge = 1,//首充
        WelfareOnlineLottery = 2,//线上抽奖
        ServerExp = 3,//服务器经验活动
        VipFuntion = 4,//VIP功能函数活动
        LimitGift = 5,//限购礼包
        LimitRechargeGift = 6,//充值限购礼包
        WarMakes = 7,//战争制作活动
        LimitWarMakes = 8,//限时战位活动
        ReSetWarMakes = 9,//重置战位活动
        TiredToCharge = 10,//疲劳兑换活动
        SelectGift = 11,//自选礼包
        LimitPointShop = 12,//积分商店
        CollectionWord = 13,//收集字活动
        SeasonWarMakes = 14,//赛季战位活动
        LimitRegister = 15,//限制注册礼包
        LimitDiscountShop = 16,//限制打折商店
        GreedWarMakes = 17,//贪婪战位活动
        GoldBattle = 18,//金币战活动
        PetCultivate = 19,//宠物培养活动
        HolidayGift = 20,//长假礼包
        PetDispatch = 21,//灵宠派遣活动
        FullWar = 22,//全民战争
        CaptureTheTreasure = 23,//夺宝活动
        TurnLottery = 24,//转盘抽奖活动
        Recall = 25,//召回活动
        LuckBag = 26,//福袋
        LimitTimeExchange = 27,//限时兑换
        NewHandOdds = 28,//新手活动
        LotteryMonthCard = 29,//月卡抽奖
        DailyDiscount = 34,//每日特惠
        SecrectGuarantee = 35,//秘卡保底
        SevenDayBeginnerActivity = 36,//7日目标活动
        QuotaNewGift = 37,//额度新人礼包
        MeltedWar = 38,//熔战活动
        RebirthWar = 39,//重生战
        NewDiscountShop = 40,//新版折扣商店
        ContinuousRecharge = 41,//连充活动
        JuneLottery = 42,//6.18活动
        WelfareAncientBenediction = 43,//古代祝福活动
        LimitRegisterTwo = 45,//限制注册礼包2
        WeeklyCard = 46,//周周卡
        LuckBagTwo = 47,//福袋2
        LaiJiWar = 48,//来几战
        GemActivity = 49,//宝石充值活动
        QiXiTask = 50,//七夕任务
        QiXiShop = 51,//七夕商店
        QiXiBox = 52,//七夕宝箱
        QiXiPetProbability = 53,//七夕宠物概率
        Jinjia = 54,//劲假活动
        GuoQingTask = 55,//国庆任务
        GuoQingShop = 56,//国庆商店
        GuoQingLottery = 57,//国庆盛典抽奖活动
        GuoQingReviewTroops = 58,//国庆盛典检阅活动
        LoginWar = 60,//登录战
        BeginnerTask = 61,//萌新目标
        BeginnerTask1 = 62,//萌新目标2
        JuneLotteryWorldBoss = 63,//世界BOSS抽奖
        JuneLotteryWorldBossLimit = 64,//世界BOSS稀有掉落抽奖
        JuneLotteryWorldBossLimit2 = 65,//世界BOSS稀有掉落抽奖2
        JuneLotteryWorldBossLimit3 = 66,//世界BOSS稀有掉落抽奖3
        CarnivalLottery = 67,//六周年活动
        SevenRecharge = 68,//累计充值
        NewRoleDiscountShop = 69,//新角色折扣商店
        CarefullySelectShop = 70,//慎重选择
        CarefullySelectWarMakes = 71,//慎重战位
        MonthCardActivity = 72,//月卡大放送
        TurnLotteryNew = 73,//周年转盘抽奖活动
        BloodyBattleOfWarMakes = 74,//血战战令
        FinalBattleOfWarMakes = 75,//决战战令
        FoodieBattle = 76,//吃货大作战
        RebirthCasesNew = 77,
        RebirthCasesTwoNew = 78,
        FubenHellWar = 79,
        LimitCollectShop = 80,
        AnswerCode = 81,

        /// <summary>
        /// This entry is listed before 1000 but is numbered 1001, so source order does not follow
        /// numeric order.
        /// </summary>
        OutOfPrintFirstRechargeActivity = 1001,//绝版首充

        ExclusiveVip = 1000,   // 专属vip

        JIBaoCollectors = 1002,//集宝收集者
        JiBaoRideCertificateCollectors = 1003,//技宝坐骑证书收集者
        TSkillCollectors = 1004,//T技能收集者

        LimitedTimeGiftNew = 1005,//限时礼包
        /// <summary>
        /// Quest sits far above the other ranges, at 10000.
        /// </summary>
        Quest = 10000,//任务

    }
}
