using UnityEngine;
namespace ProtoVO
{
    /// <summary>
    /// Each member's numeric value is the code sent on the wire, so both client and server must
    /// agree on it. Renumbering or reusing a value changes which message the other side decodes.
    /// Members are matched by value, not by their position in this file, so lines can be moved
    /// freely as long as every value stays the same. The underlying type is the default int. Two
    /// members given the same value would make Enum.ToString and Enum.Parse ambiguous for that
    /// code, so each new member needs an unused number.
    /// </summary>
    public enum PBProtocol
    {

        /// <summary>
        /// Zero is the default value of any uninitialized PBProtocol field. A message that carries
        /// 0 therefore means no code was ever set, not a real request.
        /// </summary>
        ProtocalStart = 0,
/**登录相关**/
        //请求登录
        ReqLogin = 100,
        //请求登录返回
        AckLogin = 101,
        //请求随机角色名字
        ReqRandName = 102,
        //请求随机角色名字返回
        AckRandName = 103,
        //请求创建角色
        ReqCreatePlayer = 104,
        //请求创建角色返回
        AckCreatePlayer = 105,
        //请求验证名字可用性
        ReqValidName = 106,
        //请求验证名字可用性返回
        AckValidName = 107,


        //账号重登(顶号)
        ReqReLogin = 108,
        //账号重登(顶号)返回
        AckReLogin = 109,
        //被挤掉
        AckDisconnect = 110,
        //心跳
        ReqHeart = 111,
        //心跳返回
        AckHeart = 112,
        // 角色列表返回
        AckPlayerList = 114,
        //登录游戏(区分登录和连接)
        ReqRoleLogin = 115,
        //登录游戏返回(区分登录和连接)
        AckRoleLogin = 116,
        //请求断开连接
        ReqClientQuit = 117,
        //删除角色请求
        ReqDelPlayer = 118,
        //删除角色返回
        AckDelPlayer = 119,
        //服务器时间
        AckServiceTime = 120,
        //后台切换
        ReqBackgroundSwitching = 121,
        // 进入游戏返回
        AckEnterGame = 140,
        //角色登录返回玩家信息
        AckInitPlayerInfo = 150,
        //更新玩家信息
        AckUpdatePlayerInfo = 151,
        //请求加属性点
        ReqAddPoint = 152,
        //加属性点返回
        AckAddPoint = 153,
        //请求修改形象
        ReqModifyLooks = 154,
        //修改形象返回
        AckModifyLooks = 155,
        //请求修改昵称
        ReqModifyNickName = 156,
        //修改昵称返回
        AckModifyNickName = 157,
        //请求开启自动加点
        ReqAutoPointOpen = 158,
        //开启自动加点返回
        AckAutoPointOpen = 159,
        //请求重置自动加点
        ReqAutoPointRest = 160,
        //重置自动加点返回
        AckAutoPointRest = 161,
        //返回自动加点配置
        AckAutoPointConfig = 162,
        //返回已拥有皮肤列表
        AckSkinInfo = 163,
        //请求穿戴皮肤
        ReqWearSkin = 164,
        //请求穿戴光环
        ReqWearAura = 165,
        //请求属性面板
        ReqPlayerAttr = 166,
        //属性面板数据缓存返回
        AckPlayerAttr = 167,


        //请求魅力加点
        ReqAddCharm = 168,

        //征途头衔
        //返回头衔信息
        AckTitleInfo = 169,
        //请求穿戴头衔
        ReqWearTitle = 170,

//角色属性相关
        //请求获取五行信息 直接使用条件检测
        ReqPointInfo = 171,
        //返回五行信息
        AckPointInfo = 172,
        //五行提示
        ReqSxPoint = 173,
        /// <summary>
        /// Not every member has a matching Req or Ack. Push-only codes such as this Ack arrive
        /// without a request, and some Req codes get no Ack with its own number.
        /// </summary>
        AckSxPoint = 174,
//请求当前各个角色属性
        ReqAdPoint = 175,
        //返回请求当前各个角色属性
        AckAdPoint = 176,
        //请求角色属性名
        ReqPointName = 177,
        //返回角色属性名
        AckPointName = 178,
        //buffer信息更新
        AckUpdateBuffers = 180,
        //打开红点
        ReqOpReddot = 181,
        //Tips提示
        AckTips = 182,
        //属性界面通用奖励提示 证书，头衔评分，本章节关卡提升，获得荣誉，开启神逝山
        AckRewards = 183,
        //红点刷新
        AckReddot = 184,
        // 请求小喇叭
        ReqRunHorse = 187,
        // 小喇叭返回
        AckRunHorse = 188,
        // 请求玩家信息
        ReqOtherPlayerInfo = 190,
        // 返回玩家信息
        AckOtherPlayerInfo = 191,
        //请求buffers
        ReqUpdateBuffers = 192,
        //确认弹窗提示
        AckConfirmationBox = 193,
        //请求血池道具使用
        ReqBloodPoolUseItems = 194,
        //请求自动加点设置
        ReqSettingAutoAddPoint = 195,
        //返回自动加点设置
        AckSettingAutoAddPoint = 196,
/**物品相关**/
        //bag信息更新
        AckUpdateBag = 300,
        //删除背包物品
        AckDelBagItem = 301,
        //更新装备信息
        AckUpdateUsed = 302,
        //删除身上装备
        AckDelUsedItem = 303,
        //仓库物品信息更新
        AckUpdateStoreHouse = 304,
        //删除仓库物品
        AckDelStoreHouseItem = 305,
        //请求出售物品
        ReqSellItem = 306,
        //出售物品返回
        AckSellItem = 307,
        //请求使用物品
        ReqUseItem = 308,
        //使用物品返回
        AckUseItem = 309,
        //请求背包扩充
        ReqAddBagCapacity = 310,
        //背包扩充返回
        AckAddBagCapacity = 311,
        //请求仓库扩充
        ReqAddStoreHouseCapacity = 312,
        //仓库扩充返回
        AckAddStoreHouseCapacity = 313,
        //请求物品整理
        ReqSortOutItem = 314,
        //物品整理返回
        AckSortOutItem = 315,
        //请求背包仓库转移
        ReqShiftItem = 316,
        /// <summary>
        /// Within most blocks a request takes an even or odd number and its reply takes the next
        /// number, as in 316 and 317. New pairs should keep that spacing so the pairing can still
        /// be read from the values.
        /// </summary>
        AckShiftItem = 317,
        //请求背包物品丢弃
        ReqDeleteItem = 318,
        AckDeleteItem = 319,
        /// <summary>
        /// The merged-item pair 320 and 321 and the pair 322 and 323 follow the same
        /// request-then-reply numbering as the rest of the item block.
        /// </summary>
        ReqComposeItemAkey = 320,
        AckComposeItemAkey = 321,
        ReqComposeItem = 322,
        AckComposeItem = 323,
        //请求分解物品
        ReqResolveItem = 324,
        //返回分解物品
        AckResolveItem = 325,
        //请求佩戴装备
        ReqPutOnItem = 326,
        AckPutOnItem = 327,
        //请求取下装备
        ReqPutDownItem = 328,
        AckPutDownItem = 329,
        //更新宠物装备
        AckUpdatePetEquip = 330,
        //删除宠物装备
        AckDelPetEquip = 331,
        //请求解绑物品
        ReqUnBindItem = 332,
        //返回解绑物品
        AckUnBindItem = 333,

        //请求使用元魂道具
        ReqUseMagicItem = 334,
        AckUseMagicItem = 335,
        //合成宝石
        ReqJewelCompound = 336,
        //镶嵌宝石
        ReqJewelInset = 337,
        //装备特性传承
        ReqEquipFeatureInheritance = 338,
        AckEquipFeatureInheritance = 339,

        //同惯性解绑
        ReqUnBindItem2 = 340,
        AckUnBindItem2 = 341,
        //请求清理过期物品
        ReqRemoveExpiredItem = 342,
        //全区仓库操作
        //仓库物品信息更新
        AckUpdateWorldStoreHouse = 343,
        //删除仓库物品
        AckDelWorldStoreHouseItem = 344,
        //请求背包全区仓库转移
        ReqShiftWorldItem = 345,
        AckShiftWorldItem = 346,
        //请求全区仓库扩充
        ReqAddWorldStoreHouseCapacity = 347,
        //全区仓库扩充返回
        AckAddWorldStoreHouseCapacity = 348,
//************************伙伴************************
        //请求伙伴
        ReqPartner = 401,
        //更新伙伴信息
        AckUpdatePartner = 402,
        //请求伙伴操作 切换出战伙伴 解雇伙伴
        ReqPartnerOp = 403,
        //伙伴操作返回
        AckPartnerOp = 404,
        //请求预估重聘伙伴花费
        ReqRePartner = 405,
        //请求更换伙伴
        ReqExchangeParner = 406,

        //华山伙伴指令
        ReqSetPartnerCommand = 407,
/**排行榜**/
        //请求排行榜
        ReqRank = 600,
        //请求排行榜返回
        AckRank = 601,
        //请求排行榜灵兽
        ReqPetRank = 602,
        AckPetRank = 603,
        //请求排行榜帮派
        ReqFamilyRank = 604,
        AckFamilyRank = 605,
/**系统设置**/
        //系统设置返回
        AckSystemSetting = 701,
        //请求设置系统设置
        ReqSystemSettingItem = 702,
        //设置系统设置返回
        AckSystemSettingItem = 703,
        //战斗设置返回
        AckFightingSetting = 710,
        //设置战斗设置
        ReqFightingSettingItem = 711,
        //设置战斗设置返回
        AckFightingSettingItem = 712,
        //二级密码界面
        //请求密码锁定
        ReqConfirmPwdLock = 720,
        //设置密码返回
        AckConfirmPwdInfo = 721,
        //请求密码解锁界面
        ReqConfirmPwdUnLock = 722,
        //密码修改
        ReqConfirmPwdModifyPwd = 723,
        //请求验证二级密码
        ReqConfirmPwdVerify = 724,
        //验证二级密码返回
        AckConfirmPwdVerify = 725,
/**商城部分  **/
        //请求商品列表
        ReqShopItemList = 750,
        //商品列表
        AckShopItemList = 751,
        //购买商品
        ReqBuyShopItem = 752,
        //购买商品返回
        AckBuyShopItem = 753,
        //刷新商品
        ReqRefreshShop = 754,
        /**月海秘****/
        ReqCollectionLimitPage = 755,
        /// <summary>
        /// Codes 755 to 769 sit between the shop list codes and the privilege shop codes at 770.
        /// Any new shop-side code has to avoid this filled range.
        /// </summary>
        AckCollectionLimitPage = 756,
        ReqCollectionIntegralPage = 757,
        AckCollectionIntegralPage = 758,
        ReqCollectionRecovery = 759,
        AckCollectionRecovery = 760,
        ReqRefreshCollectionPropInfo = 761,
        AckCollectionPropInfo = 762,
        ReqBuyLimitDiscount = 763,
        AckBuyLimitDiscount = 764,
        AckMysteriousShopNotice = 765,
        ReqRedemptionPage = 766,
        AckRedemptionPage = 767,
        ReqRedemptionGoods = 768,
        AckRedemptionGoods = 769,
        //请求商品列表
        ReqPrivilegeShopItemList = 770,
        //商品列表返回
        AckPrivilegeShopItemList = 771,
        //购买商品
        ReqBuyPrivilegeShopItem = 772,
        //刷新商品(特权商店没有)
        ReqRefreshPrivilegeShop = 773,
        /***战斗相关  **/
        //开始战斗
        ReqBattleStart = 800,
        //战斗入场
        AckBattleEnter = 801,
        //战斗倒计时(战斗开始倒计时)
        ReqBattleCountDown = 802,
        //战斗倒计时返回
        AckBattleCountDown = 803,
        //战斗请求行动指令
        ReqBattleRoundCmd = 804,
        //返回战斗行动指令
        AckBattleRoundCmd = 805,
        //退出战斗
        AckBattleQuit = 806,
        //逃跑
        AckBattleScape = 807,
        //宠物自动战斗状态
        AckBattlePetCtrl = 808,
        //客户端主动请求退出战斗
        ReqBattleExit = 809,
        //取消AFK   1 启用AFK -1 取消
        AckBattleOpState = 810,
        //战斗时请求单回合数据
        ReqBattleRoundState = 811,
        //战斗时单回合数据返回
        AckBattleRoundState = 812,
        //客户端请求录像信息
        ReqBattleRecordRound = 813,
        //卡机广播
        AckBattleFightLag = 814,
        //客户端请求离线战斗
        ReqOffLineBattle = 820,
        //客户端请求离线战斗
        AckOffLineBattle = 821,
        //战斗PVP广播
        ReqBattlePvp = 850,
        //打开竞技场广播
        AckBattlePvp = 851,
        //PVP战斗结果
        ReqBattlePvpResult = 852,
        //行动指令执行成功
        AckBattleRoundCmdSuccess = 853,
        //取消出手
        ReqBattleCmdCancel = 854,

        //取消出手返回
        AckBattleCmdCancel = 855,
        //变更托管模式请求
        ReqBattleAuto = 856,
        //变更托管模式请求
        AckBattleAuto = 857,
        //请求单宠托管
        ReqAutoEnemy = 858,
        //单宠托管返回
        AckAutoEnemy = 859,

        //退出战斗
        AckOutBattle = 862,
        //请求观战
        ReqWatchBattle = 863,
        /// <summary>
        /// This is the reply to the watch request at 863, following the usual request-plus-one
        /// numbering.
        /// </summary>
        AckWatchBattle = 864,
        //观战退出
        ReqExitWatchBattle = 865,
        /// <summary>
        /// This push has no request of its own. It uses 866, the slot after the watch-exit request
        /// at 865.
        /// </summary>
        AckListWatchBattle = 866,//推送可观战列表
        //请求可远程观战战斗列表
        ReqRemotelyWatchBattleList = 867,
        //推送可远程观战战斗列表
        AckRemotelyWatchBattleList = 868,
        //远程观战战斗
        ReqRemotelyWatchBattle =869,





        /**战指挥系统**/
        //设置战斗宠物顺序
        ReqSetBattleUnitOrder = 870,
        //设置战斗单位属性类型
        ReqSetBattleUnitAtribute = 871,
        //返回战斗单位顺序
        AckBattleUnitOrderInfo = 872,
        //返回战斗顺序
        AckBattleAllOrderInfo = 873,

        //请求战报界面
        ReqRecordPanel = 874,
        //返回战报界面
        AckRecordPanel = 875,
        //我的战报界面
        ReqMyRecords = 876,
        //返回战报界面
        AckMyRecords = 877,
        //观看战报
        ReqViewRecord = 878,
        //删除战报
        ReqDelRecord = 879,

        //保存战报
        ReqSaveRecord = 880,
        //保存战报返回
        AckSaveRecord = 881,
        //查询保存的战报次数
        ReqRemainRecord = 882,


        //请求暂停战斗
        ReqBattlePause=883,
        //暂停战斗返回
        AckBattlePause=884,


        /******场景地图相关***********/
        // 地图信息推送
        AckMapInfo = 900,
        // 玩家移动返回
        AckPlayerMove = 901,
        // 进入场景返回
        AckEnterSence = 902,
        // 玩家离开场景
        AckPlayerRemove = 903,
        // 怪物消失
        AckMonsterRemove = 904,
        // 角色出现
        AckRoleAdd = 905,
        // 角色更新信息
        AckRoleUpdate = 906,
        //请求进入地图
        ReqEnterScene = 907,
        //请求角色移动
        ReqPlayerMove = 908,
        //地图加载完成
        ReqSceneLoadComplete = 909,
        // 请求角色出生点
        ReqBirthPos = 910,
        //返回角色出生点
        AckBirthPos = 911,
        //点击拾取
        ReqPickup = 912,
//********************宠物相关********************
        //单个宠物信息
        AckUpdatePet = 1001,
        //删除宠物信息
        AckRemovePet = 1002,
        //请求宠物操作 
        ReqPetOp = 1003,
        /// <summary>
        /// This is the reply to the pet operation request at 1003.
        /// </summary>
        AckPetOp = 1004,
        //宠物炼化请求
        ReqPetMelt = 1005,
        //宠物炼化返回
        AckPetMelt = 1006,
        //宠物技能学习
        ReqPetLearnSkill = 1007,
        //宠物装备操作
        ReqPetEquip = 1008,
        //更新宠物仓库
        AckUpdatePetHouse = 1009,
        //删除宠物仓库宠物信息
        AckRemovePetHouse = 1010,


        //买动作
        ReqBuyAttackShow = 1011,
        //穿戴动作
        ReqWearAttackShow = 1012,

        //更新宠物坐骑
        AckUpdatePetRidePaper = 1013,
        //修改宠物名称
        ReqModifyPetName = 1014,
        //宠物重生
        ReqPetRebirth = 1016,
        //返回扩充
        ReqExtendsPet = 1017,
        //预估宠物重生属性
        ReqPetBeforeRebirthInfo = 1018,
        /// <summary>
        /// This is the estimate reply to 1018, the only request in the rebirth group that has a
        /// paired Ack number.
        /// </summary>
        AckPetBeforeRebirthInfo = 1019,
        //宠物重生重置
        ReqPetResetRebirth = 1020,
        //送养
        ReqPetMoveToFoster = 1021,
        /// <summary>
        /// This Ack takes 1022, the number right after the send-to-foster request at 1021. The
        /// foster requests that follow, from 1023 to 1027, run on without Ack values between them.
        /// </summary>
        AckPetMMFoster = 1022,
        //开始寄养
        ReqPetMMStartFoster=1023,
        /// <summary>
        /// Codes 1024 to 1027 are requests only. No Ack values are set aside between them.
        /// </summary>
        ReqPetMMFosterTake = 1024,
        ReqPetMMFoster = 1025,
        ReqPetMMGridUnlock = 1026,
        ReqPetMMQuitFoster = 1027,
        //交换灵兽装备
        ReqPetEquipExchange = 1028,
        //开启狼王
        ReqPetOpenWolf = 1029,
        //宠物属性互转
        ReqPetAttrChange = 1030,




        //增加亲密度
        ReqAddIntimacy = 1031,
        //加锁或解锁宠物
        ReqLockOrUnLock = 1032,
        //打造宠物
        ReqComposePet = 1033,
        /// <summary>
        /// This is the reply to the compose-pet request at 1033.
        /// </summary>
        AckComposePet = 1034,

        //灵兽手记，数量
        // 灵兽收集数量信息
        ReqPetCollectNumInfo = 1035,
        // 灵兽收集数量信息，回复
        AckPetCollectNumInfo = 1036,
        // 灵兽手册点亮
        ReqPetCollectLight = 1037,
        // 灵兽手册阶段领取奖励（按照数量）
        ReqPetCollectNumReward = 1038,

        //灵兽收集，种类
        // 灵兽收集种类信息
        ReqPetCollectTypeInfo = 1039,
        // 灵兽收集种类信息，回复
        AckPetCollectTypeInfo = 1040,
        // 灵兽收集种类信息，领取奖励
        ReqPetCollectTypeReward = 1041,

        //灵兽收集，等级
        // 灵兽收集等级信息
        ReqPetCollectLvInfo = 1042,
        // 灵兽收集等级信息，回复
        AckPetCollectLvInfo = 1043,
        // 灵兽收集等级信息，激活
        ReqPetCollectLvActivate = 1044,
        // 灵兽收集等级信息，升级
        ReqPetCollectLvUp = 1045,

        // 灵兽骑乘
        // 灵兽骑乘信息
        ReqPetRidingInfo = 1046,
        // 灵兽骑乘信息，回复
        AckPetRidingInfo = 1047,
        // 灵兽骑乘信息，升级
        ReqPetRidingClassLvUp = 1048,
        // 灵兽骑乘信息，升级
        AckPetRidingClassLvUp = 1049,
        // 灵兽骑乘信息，激活 重置
        ReqPetRidingActivateOrReset = 1050,
        // 灵兽骑乘信息，六个维度按照当前等级激活
        ReqPetRidingAllLvs = 1051,
        // 灵兽骑乘信息，激活  成就奖励
        ReqPetRidingAchievement = 1052,
        // 灵兽派遣
        //打开派遣界面
        ReqPetDispatchUi =1053,
        //派遣界面返回
        AckPetDispatchUi=1054,
        //派遣操作
        ReqPetDispatch=1055,
        //完成派遣，领取奖励
        ReqPetDispatchReward=1056,

        //宠物皮肤购买
        ReqBuyPetSkin = 1057,
        //宠物皮肤穿戴
        ReqWearPetSkin = 1058,
        //灵兽重生
        AckPetRebirth = 1060,

        //请求使用宠物道具
        ReqPetUseItem=1061,
        //在灵兽背包使用道具返回
        AckPetUseItem=1062,
        //请求拉取出灵兽背包
        ReqPetRemoveItem=1063,
        //灵兽背包删除物品返回
        AckPetRemoveItem=1064,

        // 宠物重置重生返回
        AckPetResetRebirth= 1065,

        //灵兽摄魄请求
        ReqPetExtract=1067,
        //灵兽摄魄返回
        AckPetExtract=1068,

        //使用灵兽符文槽
        ReqUsePetRune=1069,
        //使用灵兽符文返回
        AckUsePetRune=1070,
        //返回灵兽符文槽
        ReqRemovePetRune=1071,
        //灵兽符文卸载返回
        AckRemovePetRune=1072,
        //帮派灵兽

        //请求操作帮派灵兽
        ReqFamilyPetOpt = 1073,
        //返回帮派灵兽操作
        AckFamilyPetOpt = 1074,
        //请求帮派灵兽列表
        ReqFamilyPetList=1075,
        //返回帮派灵兽列表
        AckFamilyPetList=1076,
        //请求帮派灵兽详细信息
        ReqFamilyPetInfo = 1077,
        //返回帮派灵兽详细信息
        AckFamilyPetInfo = 1078,
        //请求喂养
        ReqFamilyPetFeedCookie = 1079,
        //喂养成功返回
        AckFamilyPetFeedCookie = 1080,
        //请求喂养记录
        ReqFamilyPetFeedRecord = 1081,
        //返回喂养记录
        AckFamilyPetFeedRecord = 1082,

        /**特性天赋 4002部分开始**/
        // 请求学习天赋技能
        ReqPetLearnTalentSkill = 10001,
        // 返回学习天赋技能
        AckPetLearnTalentSkill = 10002,
        // 请求天赋技能升级
        ReqPetUpgradeTalentSkill = 10003,
        // 返回天赋技能升级
        AckPetUpgradeTalentSkill = 10004,
        // 请求天赋技能品质提升
        ReqPetQualityTalentSkill = 10005,
        // 返回天赋技能品质提升
        AckPetQualityTalentSkill = 10006,
        // 请求升级位置上天赋技能
        ReqPetTakeOffTalentSkill = 10007,
        // 返回升级位置上天赋技能
        AckPetTakeOffTalentSkill = 10008,
        // 在技能之池里请求领悟天赋技能
        ReqPetComprehendTalentSkill = 10009,
        // 在技能之池里返回领悟天赋技能
        AckPetComprehendTalentSkill = 10010,
        // 请求天赋位置解锁
        ReqPetTalentSkillUnlock = 10011,
        // 返回天赋位置解锁
        AckPetTalentSkillUnlock = 10012,
        // 请求天赋技能位置交换
        ReqPetTalentSkillExchange = 10013,
        // 返回天赋技能位置交换
        AckPetTalentSkillExchange = 10014,
        // 请求天赋技能移除
        ReqPetTalentSkillRemove = 10015,
        // 返回天赋技能移除
        AckPetTalentSkillRemove = 10016,
        /**特性天赋 4002部分结束**/




//*********************装备强化相关***************
        //强解
        //强化请求
        ReqStrengthen = 1101,
        //强化返回
        AckStrengthen =1102,

        //装备洗练
        ReqEquipReset=1105,
        //强化熔炼
        //熔炼请求
        ReqCuisine = 1109,
        //熔炼返回
        AckCuisine = 1110,
        //熔炼请求
        ReqEquipRefine = 1111,
        //熔炼返回
        AckEquipRefine = 1112,
//******任务相关***************
        //请求提交npc任务
        ReqNpcTaskEnd = 2000,
        //请求领取npc任务
        ReqNpcTaskStart = 2001,
        //领取npc任务返回
        AckNpcTaskStart = 2002,
        // 请求结束任务返回
        AckNpcTaskResult = 2003,
        //npc任务刷新返回
        AckNpcTaskListRefsh = 2004,
        //请求放弃npc任务
        ReqNpcTaskStop = 2005,
        //请求单个npc任务状态
        ReqNpcSigleTaskState = 2006,
        //单个npc任务状态返回
        AckNpcSigleTaskState = 2007,
        //npc任务状态返回 刷新任务与npc绑定返回
        AckNpcTaskStateList = 2008,
        //请求休息
        ReqNpcTaskRest = 2009,

        //加入到意向任务
        //请求加到意向任务
        ReqNpcTaskAddToList = 2010,

        //已经完成任务列表
        //请求完成任务列表
        ReqNpcTaskCompletedList = 2011,
        //已经完成任务列表返回
        AckNpcTaskCompletedList = 2012,




        //每日任务相关
        //请求领取日常任务
        ReqTaskStart = 2013,
        //领取日常任务返回
        AckTaskStart = 2014,
        //请求完成任务
        ReqTaskEnd = 2015,
        //请求任务信息(头衔 玩家抹除任务进度)
        ReqTaskInfo = 2016,
        //任务信息返回
        AckTaskInfo = 2017,
        //请求放弃任务
        ReqTaskRest = 2018,
        //日常任务列表
        AckTaskCanDo = 2021,
        //请求弹出每日任务界面
        ReqTaskShow = 2022,
        //每日任务刷新
        AckDayTasks = 2023,

        //npc任务推送
        AckNpcTaskEvent = 2024,

        //要求宠物巡游
        ReqPetTour = 2025,
        //返回宠物巡游信息
        AckPetTourList = 2026,

        //请求宠物转化道具
        ReqPetTrans = 2027,
        ///请求喂灵兽
        ReqPetEatItem = 2028,
        // 请求灵石升级兽类
        ReqPetLingshi = 2029,
        //请求替换蓝色的兽类
        ReqPetBlueReplaceNeed = 2030,
        /// <summary>
        /// Codes 2030 to 2036 are pet requests placed inside the task range that starts at 2000.
        /// They must stay at these numbers even though they sit apart from the pet block at 1001
        /// and up.
        /// </summary>
        AckPetBlueReplaceNeed = 2031,
        /// <summary>
        /// This is the evolution-need request. Its reply is 2033.
        /// </summary>
        ReqPetEvolutionNeed = 2032,
        AckPetEvolutionNeed = 2033,
        //请求进化
        ReqPetEvolution = 2034,
        //请求可以进化的条件
        ReqPetCanEvolution =2035,
        AckPetCanEvolution =2036,

        //请求功能开启面板
        AckFunctionOpen = 2037,

        /**********NPC相关***********/
        //医生
        ReqNpcTreatment = 2100,
        //请求算卦
        ReqNpcAugur = 2101,
        /// <summary>
        /// This is the reply to the fortune request at 2101.
        /// </summary>
        AckNpcAugur = 2102,
        //npc挑战任务
        ReqNpcChallenge = 2103,
        //請求完成npc挑战
        ReqNpcChallengeOver = 2104,
        /// <summary>
        /// This is the challenge reply. It comes after both challenge requests, 2103 and 2104.
        /// </summary>
        AckNpcChallenge = 2105,
        /// <summary>
        /// This push uses 2106. No request precedes it.
        /// </summary>
        AckNpcLeaveView = 2106,

        //目标查询
        ReqNpcDeliveryCheck = 2107,
        /// <summary>
        /// This is the reply to the target check at 2107.
        /// </summary>
        AckNpcDeliveryCheck = 2108,
        ReqNpcDelivery = 2109,
        AckNpcDelivery = 2110,

        //修改洗点重生前位置
        ReqNpcModifyBornPlace = 2111,
        /// <summary>
        /// This is the reply to the born-place change request at 2111.
        /// </summary>
        AckNpcModifyBornPlace = 2112,
        //请求野性的呼唤
        ReqNpcBarbaric =2113,
        //请求开启矿区副本
        ReqNpcMineField =2114,
        //触发npc事件
        ReqNpcEvent = 2115,
        //稀有宝箱
        ReqPerciousBattle = 2117,
        //请求宝箱开启
        ReqTreasureBox = 2119,
        //请求消耗材料完成宝箱
        ReqTreasureBoxConsume = 2120,
        /// <summary>
        /// The box reply uses 2121 and follows both box requests. The effect push uses 2123, so
        /// 2122 is left unused in this block.
        /// </summary>
        AckTreasureBox = 2121,
        AckTreasureBoxEffect = 2123,

        //武林至尊 领取日常任务
        ReqTakeDayTask = 2124,
        //请求拉取活动题目
        ReqNpcQuestions = 2125,
        /// <summary>
        /// This is the reply to the question request at 2125.
        /// </summary>
        AckNpcQuestions = 2126,
        //请求回答活动题目
        ReqNpcAnswer = 2127,
        AckNpcAnswer = 2128,
        //请求日常守卫战斗
        ReqDailyNpcBattle=2129,
        //请求日常守卫困难模式
        ReqDailyNpcCancel=2130,
        //请求武道塔npc对话结束
        ReqRunRingNpcTalkEnd = 2131,
        //请求神塔npc对话开始 2132协议
        ReqRunRingNpcTalkStart = 2132,
        /// <summary>
        /// This is the reply to the talk-start request at 2132.
        /// </summary>
        AckRunRingNpcTalkStart = 2133,
//******************组队相关******************

        //通过组队信息
        ReqTeamApplyDeal = 2201,
        /// <summary>
        /// In the team block the list reply sits right after the apply-deal request, not after an
        /// apply-list request.
        /// </summary>
        AckTeamApplyList = 2202,
        // 队伍详细信息
        //转换队长
        ReqTeamApplyChangeLeader = 2203,
        //创建队伍
        ReqTeamCreate = 2204,
        /// <summary>
        /// This team-info reply follows the create-team request at 2204 and reuses the usual
        /// request-plus-one number.
        /// </summary>
        AckTeamInfo = 2205,
        //处理邀请
        ReqTeamInviteDeal = 2206,
        //邀请某玩家入队
        ReqTeamInvite = 2207,
        //提示
        AckTeamTip = 2208,
        //解散队伍
        ReqTeamDissolve = 2209,
        //队长踢人
        ReqTeamKick = 2210,
        //队员离开队伍
        ReqTeamLeave = 2211,
        //队伍列表，查看附近队伍
        ReqTeamList = 2212,
        /// <summary>
        /// This is the reply to the team list request at 2212.
        /// </summary>
        AckTeamList = 2213,
        //请求队伍邀请
        ReqTeamInviteList = 2214,
        /// <summary>
        /// This is the reply to the invite list request at 2214.
        /// </summary>
        AckTeamInviteList = 2215,
        //队员操作跟随队长
        ReqTeamFollow = 2216,
        //自动加入队伍
        ReqTeamAutoJoin = 2217,
        //召回队友
        ReqTeamRecall = 2218,
        /// <summary>
        /// This is the reply to the recall request at 2218.
        /// </summary>
        AckTeamRecall = 2219,
        //处理召回
        ReqTeamProcessRecall = 2220,
        //组队等级配置
        ReqTeamLevelSet = 2221,
        // 清除组队邀
        ReqTeamInviteListClear = 2222,
        //队伍属性更新
        AckTeamUpdateHpMp = 2223,

        //伙伴组队操作
        ReqTeamPartnerChangeOp = 2224,

        //申请队伍
        ReqTeamApply = 2225,
//摆摊
        //请求拉取玩家摊位信息
        AckMyStallInfo = 2301,
        /// <summary>
        /// Codes 2302 to 2306 are stall requests with no Ack numbers. Changes to the stall come
        /// back through the stall info codes 2301 and 2308.
        /// </summary>
        ReqOnShelf = 2302,
        ReqOffShelf = 2303,
        ReqChangePrice = 2304,
        ReqOutStall = 2305,
        ReqPackupStall = 2306,
        //请求查看单个摊位信息 收藏摊位 购买物品 刷新他人摊位
        ReqOtherStallInfo = 2307,
        //请求查看单个摊位信息返回
        AckOtherStallInfo = 2308,
        /// <summary>
        /// The stall purchase request gets no paired Ack in this numbering.
        /// </summary>
        ReqStallBuy = 2309,
        //拉取自己摊位信息
        ReqMyStallInfo = 2310,
        /// <summary>
        /// Codes 2311 to 2313 are stall requests only.
        /// </summary>
        ReqStallReceive = 2311,
        ReqChangeStallName = 2312,
        ReqUnlockStallGrid = 2313,


/********好友功能相关********/
        //请求获取好友信息列表
        ReqFriendInfoList = 2401,
        //获取好友信息列表返回
        AckFriendInfoList = 2402,
        //我收到的请求好友列表
        ReqFriendApplyList = 2403,
        //我收到的请求好友列表返回
        AckFriendApplyList = 2404,
        //添加好友
        //请求添加好友
        //申请通过好友
        //拒绝申请好友
        ReqFriendOp = 2407,
        //请求操作好友返回
        AckFriendOp = 2408,
        //加入黑名单
        //查看黑名单信息
        //请求查看黑名单信息
        ReqFriendBlackList = 2409,
        /// <summary>
        /// This is the reply to the blacklist request at 2409.
        /// </summary>
        AckFriendBlackList = 2410,
        //修改备注
        ReqFriendMark = 2411,
        //请求修改验证状态
        ReqChangeVerifyState = 2412,
        //修改验证状态
        AckChangeVerifyState = 2413,
        //好友在线状态
        AckFriendOnlineStatus = 2414,

        //请求聊天记录
        ReqChatList=1294,
        // 请求聊天
        ReqChat = 1295,
        // 聊天推送
        AckChat = 1296,
        // 禁言状态
        AckChatState = 1297,
        /// <summary>
        /// The chat codes use the 1294 to 1302 range even though they are listed in the friend
        /// block. That range must stay clear of the equipment codes at 1101 and up, and of the map
        /// codes at 1210 and 1220.
        /// </summary>
        ReqChatNotReceive = 1298,
        /// <summary>
        /// This is the reply to 1298.
        /// </summary>
        AckChatNotReceive = 1299,
        //客服推送
        AckCustomerService = 1300,

        /// <summary>
        /// These read-mark codes take 1301 and 1302, continuing the chat range right after the
        /// customer-service push at 1300.
        /// </summary>
        ReqFriendChatMardRead= 1301,
        /// <summary>
        /// This is the reply to 1301.
        /// </summary>
        AckFriendChatMardRead = 1302,
/**邮件系统相关**/
        //请求获取邮件
        ReqMail = 2601,
        //请求获取邮件返回
        AckMail = 2602,
        //请求阅读邮件
        ReqMailRead = 2603,
        //删除邮件
        ReqMailDel = 2604,
        //请求获取邮件附件
        ReqMailAttach = 2605,
        
        //删除邮件返回
        AckMailDel = 2608,
        //阅读邮件返回
        AckMailRead = 2609,
        //邮件附件获取返回
        AckMailAttach=2610,

/**问答活动相关**/
        //请求获取问题
        ReqQuestions = 2701,
        /// <summary>
        /// This is the reply to the question request at 2701.
        /// </summary>
        AckQuestions = 2702,
        //请求作答
        ReqAnswer = 2703,
        /// <summary>
        /// This is the reply to the answer request at 2703.
        /// </summary>
        AckAnswer = 2704,
        //请求获取答题奖励
        ReqGetAnswerReward = 2705,
        //答题倒计时
        AckAnswerTime = 2706,

        /**2800-2899 活动部分**/
        AckLuckyCashInfo = 2710,
        /// <summary>
        /// The lucky cash codes run from 2710 to 2716 inside the quiz range that starts at 2700,
        /// below the 2800 to 2899 activity range.
        /// </summary>
        ReqLuckyCashResult = 2711,
        /// <summary>
        /// This is the reply to 2711.
        /// </summary>
        AckLuckyCashResult = 2712,
        /// <summary>
        /// This is the reward request. Its reply is 2714.
        /// </summary>
        ReqLuckyCashReward = 2713,
        /// <summary>
        /// This is the reply to 2713.
        /// </summary>
        AckLuckyCashReward = 2714,
        /// <summary>
        /// This is the boss list request. Its reply is 2716.
        /// </summary>
        ReqLuckyCashBossList = 2715,
        /// <summary>
        /// This is the reply to 2715.
        /// </summary>
        AckLuckyCashBossList = 2716,
        /// <summary>
        /// The month card codes start a new group of ten at 2720.
        /// </summary>
        ReqMonthList = 2720,
        /// <summary>
        /// This is the reply to 2720.
        /// </summary>
        AckMonthList = 2721,
        /// <summary>
        /// This buy request has no paired Ack. When a purchase is refused, the separate push at
        /// 2724 can signal it.
        /// </summary>
        ReqBuyMonthCard = 2722,
        /// <summary>
        /// This daily reward request has no paired Ack.
        /// </summary>
        ReqDayReward = 2723,
        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckNeedBuyMonthCard = 2724,
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqBuyChallengetTimes = 2725,
        /// <summary>
        /// This is the pray page request. Its reply is 2727.
        /// </summary>
        ReqPrayPage = 2726,
        /// <summary>
        /// This is the reply to 2726.
        /// </summary>
        AckPrayPage = 2727,
        /// <summary>
        /// This pray request has no paired Ack.
        /// </summary>
        ReqPray = 2728,
        /// <summary>
        /// The daily activity codes start at 2730.
        /// </summary>
        AckActivitiesDailyInfo = 2730,
        /// <summary>
        /// This daily reward request has no paired Ack.
        /// </summary>
        ReqActivitiesDailyReward = 2731,
        /// <summary>
        /// This is the weekly request. Its reply is 2733.
        /// </summary>
        ReqActivitiesWeek = 2732,
        /// <summary>
        /// This is the reply to 2732.
        /// </summary>
        AckActivitiesWeek = 2733,
        /// <summary>
        /// The sign-in codes start at 2740.
        /// </summary>
        ReqSignInfo = 2740,
        /// <summary>
        /// This is the reply to 2740.
        /// </summary>
        AckSignInfo = 2741,
        /// <summary>
        /// This sign request has no paired Ack.
        /// </summary>
        ReqSign = 2742,
        /// <summary>
        /// This continuous-reward request has no paired Ack.
        /// </summary>
        ReqContinuousReward = 2743,
        /// <summary>
        /// The VIP codes start at 2750. This push comes first.
        /// </summary>
        AckVIPActivityInfo = 2750,
        /// <summary>
        /// This activate request has no paired Ack.
        /// </summary>
        ReqActiveVip = 2751,
        /// <summary>
        /// This test payment request has no paired Ack.
        /// </summary>
        ReqPayTest = 2752,
        /// <summary>
        /// The choice reward codes start at 2760.
        /// </summary>
        ReqActivityChoiceReward = 2760,
        /// <summary>
        /// This is the reply to 2760.
        /// </summary>
        AckActivityChoiceReward = 2761,
        /// <summary>
        /// This buy request has no paired Ack.
        /// </summary>
        ReqBuyChoiceGift = 2762,
        /// <summary>
        /// The lottery page codes start at 2770.
        /// </summary>
        ReqLotteryPage = 2770,
        /// <summary>
        /// This is the reply to 2770.
        /// </summary>
        AckLotteryPage = 2771,
        /// <summary>
        /// This buy-info push has no request of its own.
        /// </summary>
        AckLotteryBuyInfo = 2772,
        /// <summary>
        /// This page request has its reply at 2774.
        /// </summary>
        ReqPuManWuLiPage = 2773,
        /// <summary>
        /// This is the reply to 2773.
        /// </summary>
        AckPuManWuLiPage = 2774,
        /// <summary>
        /// This buy-info push uses 2776, so 2775 is left unused.
        /// </summary>
        AckPuManWuLiBuyInfo = 2776,
        /// <summary>
        /// This check request has its reply at 2778.
        /// </summary>
        ReqCheckPuManWuLiBuy = 2777,
        /// <summary>
        /// This is the reply to 2777.
        /// </summary>
        AckCheckPuManWuLiBuy = 2778,
        /// <summary>
        /// The seven-day codes start at 2780.
        /// </summary>
        ReqNoviceSevenDay = 2780,
        /// <summary>
        /// This is the reply to 2780.
        /// </summary>
        AckNoviceSevenDay = 2781,
        /// <summary>
        /// This task reward request has no paired Ack.
        /// </summary>
        ReqGetTaskReward = 2782,
        /// <summary>
        /// This integral reward request has no paired Ack.
        /// </summary>
        ReqGetIntegralReward = 2783,
        /// <summary>
        /// This open-state push has no request of its own.
        /// </summary>
        AckIsOpenNoviceSevenDay = 2784,
        /// <summary>
        /// This buy request has no paired Ack.
        /// </summary>
        ReqBuyNoviceDay = 2785,
        /// <summary>
        /// This jump push has no request of its own.
        /// </summary>
        AckActivityOpenJump = 2790,

        //赛季战令购买经验等级
        ReqSeasonWarOrderBuyLevel = 2795,
        /// <summary>
        /// This page request has its reply at 2797.
        /// </summary>
        ReqSeasonWarOrderPage = 2796,
        /// <summary>
        /// This is the reply to 2796.
        /// </summary>
        AckSeasonWarOrderPage = 2797,
        /// <summary>
        /// This refresh request has its reply at 2799.
        /// </summary>
        ReqSeasonWarOrderRefreshTask = 2798,
        /// <summary>
        /// This is the reply to 2798. It takes the last value before the 2800 range.
        /// </summary>
        AckSeasonWarOrderRefreshTask = 2799,
        //修炼宠物信息
        ReqPracticePetInfo = 2805,
        /// <summary>
        /// This is the reply to 2805.
        /// </summary>
        AckPracticePetInfo = 2806,
        /// <summary>
        /// This level-up request has its reply at 2808.
        /// </summary>
        ReqPracticePetUp = 2807,
        /// <summary>
        /// This is the reply to 2807.
        /// </summary>
        AckPracticePetUp = 2808,

        /// <summary>
        /// The full-war codes take 2809 to 2814, with request and reply alternating.
        /// </summary>
        ReqFullWarInfo = 2809,
        /// <summary>
        /// This is the reply to 2809.
        /// </summary>
        AckFullWarInfo = 2810,
        /// <summary>
        /// This submit request has its reply at 2812.
        /// </summary>
        ReqFullWarSubmit = 2811,
        /// <summary>
        /// This is the reply to 2811.
        /// </summary>
        AckFullWarSubmit = 2812,
        /// <summary>
        /// This take-reward request has its reply at 2814.
        /// </summary>
        ReqFullWarTakeReward = 2813,
        /// <summary>
        /// This is the reply to 2813.
        /// </summary>
        AckFullWarTakeReward = 2814,

        /// <summary>
        /// The rotate codes take 2820 to 2822.
        /// </summary>
        ReqRotate = 2820,
        /// <summary>
        /// This is the reply to 2820.
        /// </summary>
        AckRotate = 2821,
        /// <summary>
        /// This point award request has no paired Ack.
        /// </summary>
        ReqRotatePointAward = 2822,

        /// <summary>
        /// This limit request has its reply at 2824.
        /// </summary>
        ReqWorldProgressLotteryLimit = 2823,
        /// <summary>
        /// This is the reply to 2823.
        /// </summary>
        AckWorldProgressLotteryLimit = 2824,

        /// <summary>
        /// This request has its reply at 2826.
        /// </summary>
        ReqDragonFest = 2825,
        /// <summary>
        /// This is the reply to 2825.
        /// </summary>
        AckDragonFest = 2826,

        /// <summary>
        /// This lottery request has its reply at 2828. Code 2829 is taken by ReqNewRotate further
        /// down, not by anything in this group.
        /// </summary>
        ReqWorldProgressLottery = 2827,
        /// <summary>
        /// This is the reply to 2827.
        /// </summary>
        AckWorldProgressLottery = 2828,

        /// <summary>
        /// The gem codes take 2880 to 2884. The two shop-list codes are out of order: the push is
        /// 2882 and the request is 2884.
        /// </summary>
        ReqGemLottery = 2880, //抽取
        /// <summary>
        /// This is the reply to 2880.
        /// </summary>
        AckGemLottery = 2881,//返回
        /// <summary>
        /// This is the shop list push. The matching request comes after it, at 2884.
        /// </summary>
        AckGemMinerShopInfo = 2882,//商店列表
        /// <summary>
        /// This exchange request has no paired Ack.
        /// </summary>
        ReqExchangeGemMiner = 2883,//宝石商人兑换
        /// <summary>
        /// This is the shop list request. Its reply is 2882, which is lower than this value.
        /// </summary>
        ReqGemMinerShopInfo = 2884,//商店列表

        //情人节活动
        ReqLoverRiverTask = 2885,
        /// <summary>
        /// This is the reply to 2885.
        /// </summary>
        AckLoverRiverTask = 2886,
        /// <summary>
        /// This reward request has no paired Ack.
        /// </summary>
        ReqLoverRiverGetReward = 2887,
        /// <summary>
        /// This shop info request has its reply at 2889.
        /// </summary>
        ReqLoverExchangeShopInfo = 2888,
        /// <summary>
        /// This is the reply to 2888.
        /// </summary>
        AckLoverExchangeShopInfo = 2889,
        /// <summary>
        /// This exchange request has no paired Ack.
        /// </summary>
        ReqExchangeLoverShop = 2890,
        /// <summary>
        /// This box push is listed before its request at 2893.
        /// </summary>
        AckLoverMysteryBox = 2891,
        /// <summary>
        /// This reward push has no request of its own.
        /// </summary>
        AckLoverBoxRewards = 2892,
        /// <summary>
        /// This box request takes the last lover code, after its push at 2891.
        /// </summary>
        ReqLoverMysteryBox = 2893,


        //抢购商城
        ReqPanicBuyingShop = 2894,
        /// <summary>
        /// This is the reply to 2894.
        /// </summary>
        AckPanicBuyingShop = 2895,
        /// <summary>
        /// This buy request has no paired Ack.
        /// </summary>
        ReqPanicBuying = 2896,

        //抖音活动
        ReqTikTokReward = 2897,
        /// <summary>
        /// This state request has its reply at 2899.
        /// </summary>
        ReqTikTokRewardState = 2898,
        /// <summary>
        /// This is the reply to 2898. It takes the last value before the auction range at 2901.
        /// </summary>
        AckTikTokRewardState = 2899,

        /// <summary>
        /// The limit-gift codes take 2930 to 2933, past the auction codes at 2901 to 2914 and the
        /// newbie codes at 2920 to 2924.
        /// </summary>
        ReqLimitGift = 2930,
        /// <summary>
        /// This is the reply to 2930.
        /// </summary>
        AckLimitGift = 2931,
        /// <summary>
        /// This request has its reply at 2933.
        /// </summary>
        ReqGetLimitGiftReward = 2932,
        /// <summary>
        /// This is the reply to 2932.
        /// </summary>
        AckGetLimitGiftReward = 2933,

        /// <summary>
        /// The recall codes take 2830 to 2843 with request and reply alternating. They are listed
        /// here, after higher values, because position in the file does not matter.
        /// </summary>
        ReqRecallInfo      =   2830   ,              //请求 老玩家召回活动信息
        /// <summary>
        /// This is the reply to 2830.
        /// </summary>
        AckRecallInfo      =   2831   ,              //返回 老玩家召回活动信息
        /// <summary>
        /// This replace request has its reply at 2833.
        /// </summary>
        ReqRecallReplace   =   2832   ,              //请求 召回活动魂宠替换操作
        /// <summary>
        /// This is the reply to 2832.
        /// </summary>
        AckRecallReplace   =   2833   ,              //返回 召回活动魂宠替换操作
        /// <summary>
        /// This refresh request has its reply at 2835.
        /// </summary>
        ReqRecallRefresh   =   2834   ,              //请求 刷新召回活动灵兽
        /// <summary>
        /// This is the reply to 2834.
        /// </summary>
        AckRecallRefresh   =   2835   ,              //返回 刷新召回活动灵兽
        /// <summary>
        /// This take request has its reply at 2837.
        /// </summary>
        ReqRecallTake      =   2836   ,              //请求 领取活动奖励
        /// <summary>
        /// This is the reply to 2836.
        /// </summary>
        AckRecallTake      =   2837   ,              //返回 领取活动奖励
        /// <summary>
        /// This mission info request has its reply at 2839.
        /// </summary>
        ReqRecallDailyMissionInfo = 2838 ,             //请求 召回活动日常任务数据信息
        /// <summary>
        /// This is the reply to 2838.
        /// </summary>
        AckRecallDailyMissionInfo = 2839 ,             //返回 召回活动日常任务数据信息
        /// <summary>
        /// This binding request has its reply at 2841.
        /// </summary>
        ReqRecallBinding   =   2840   ,              //请求 服务器绑定请求回归玩家
        /// <summary>
        /// This is the reply to 2840.
        /// </summary>
        AckRecallBinding   =   2841   ,              //返回 服务器绑定请求回归玩家结果
        /// <summary>
        /// This buy request has its reply at 2843.
        /// </summary>
        ReqRecallBuy       =   2842   ,              //请求 购买召回活动礼包
        /// <summary>
        /// This is the reply to 2842.
        /// </summary>
        AckRecallBuy       =   2843   ,              //返回 购买召回活动礼包

        /// <summary>
        /// The lucky bag codes take 2850 to 2855.
        /// </summary>
        ReqLuckyBagInfo       =   2850       ,              //请求 福袋信息
        /// <summary>
        /// This is the reply to 2850.
        /// </summary>
        AckLuckyBagInfo       =   2851       ,              //返回 福袋信息

        /// <summary>
        /// This buy request has its reply at 2853.
        /// </summary>
        ReqLuckyBagBuy       =   2852       ,              //请求 购买福袋
        /// <summary>
        /// This is the reply to 2852.
        /// </summary>
        AckLuckyBagBuy       =   2853       ,              //返回 购买福袋

        /// <summary>
        /// This take request has its reply at 2855.
        /// </summary>
        ReqLuckyBagTake       =   2854       ,              //请求 福袋领取
        /// <summary>
        /// This is the reply to 2854.
        /// </summary>
        AckLuckyBagTake       =   2855       ,              //返回 福袋领取

        /// <summary>
        /// The request uses 2829 and its reply uses 2856, so this pair does not follow the
        /// request-plus-one rule. Both values are fixed.
        /// </summary>
        ReqNewRotate  = 2829,      //请求 大转盘
        /// <summary>
        /// This is the reply to ReqNewRotate at 2829.
        /// </summary>
        AckNewRotate  = 2856,      //返回 大转盘

        /// <summary>
        /// This point award request has no paired Ack.
        /// </summary>
        ReqNewRotatePointAward  = 2857,    //请求 点数积分奖励
        /// <summary>
        /// This push uses 2860, apart from the rotate codes.
        /// </summary>
        AckPopUpInfo   = 2860,    //节日PopUp信息回馈
        
        /// <summary>
        /// The guarantee codes take 2870 to 2872.
        /// </summary>
        ReqSecrectGuarantee     = 2870,       //请求 大转盘保底
        /// <summary>
        /// This is the reply to 2870.
        /// </summary>
        AckSecrectGuarantee     = 2871,       //返回 大转盘保底
        /// <summary>
        /// This reward request has no paired Ack.
        /// </summary>
        ReqSecrectGuaranteeReward     = 2872,       //请求 大转盘保底奖励
        
        /// <summary>
        /// The carnival codes take 2873 to 2875. Gem codes start right after them at 2880.
        /// </summary>
        ReqCarnivalRotate       = 2873,       //请求 狂欢之星转盘
        /// <summary>
        /// This is the reply to 2873.
        /// </summary>
        AckReqCarnivalRotate    = 2874,       //返回 狂欢之星转盘
        /// <summary>
        /// This point award request has no paired Ack.
        /// </summary>
        ReqCarnivalPointAward   = 2875,       //请求 狂欢之星积分奖励
         /**拍卖行相关**/
         //交易信息
         ReqRmbShopInfo= 2901,
         /// <summary>
         /// This is the reply to 2901.
         /// </summary>
         AckRmbShopInfo= 2902,
         /// <summary>
         /// This on-shelf request has no paired Ack.
         /// </summary>
         ReqRmbShopOnShelf= 2903,
         /// <summary>
         /// This sale-info push is numbered below its request at 2905.
         /// </summary>
         AckMySaleGoodInfo= 2904,
         /// <summary>
         /// This is the request for the push at 2904.
         /// </summary>
         ReqMySaleGoodInfo= 2905,
         /// <summary>
         /// This collect-info push is numbered below its request at 2907.
         /// </summary>
         AckMyCollectGoodInfo= 2906,
         /// <summary>
         /// This is the request for the push at 2906.
         /// </summary>
         ReqMyCollectGoodInfo= 2907,
         /// <summary>
         /// Codes 2908 to 2912 are requests with no paired Ack.
         /// </summary>
         ReqCollectRmbGood= 2908,
         /// <summary>
         /// This request has no paired Ack.
         /// </summary>
         ReqRmbShopReOnShelf= 2909,
         /// <summary>
         /// This request has no paired Ack.
         /// </summary>
         ReqRmbShopOffShelf= 2910,
         /// <summary>
         /// This request has no paired Ack.
         /// </summary>
         ReqRmbShopChangePrice= 2911,
         /// <summary>
         /// This request has no paired Ack.
         /// </summary>
         ReqCancelRmbShopOrder= 2912,
         /// <summary>
         /// This order info request has its reply at 2914.
         /// </summary>
         ReqRmbShopMyOrderInfo= 2913,
         /// <summary>
         /// This is the reply to 2913.
         /// </summary>
         AckRmbShopMyOrderInfo= 2914,
        //新手任务界面
        ReqNewbieTask = 2920,   //请求 新手任务 税收任务
        /// <summary>
        /// This is the reply to 2920.
        /// </summary>
        AckNewbieTask = 2921,   //返回 新手任务 税收任务
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqGetNewbieTaskReward = 2922,  //请求 领取新手任务报酬
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqGetNewbieIntegralReward = 2923,   //请求 领取新手任务阶段奖励
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqBuyNewbieTaskGiftBag = 2924,   //请求 直接购买新手任务 (前置前提达到购买条件！)

        /**幸运抽奖**/
        ReqLuckPage = 3001,//幸运抽奖界面   
        /// <summary>
        /// This is the reply to 3001.
        /// </summary>
        AckLuckPage= 3002, //幸运抽奖界面返回
        /// <summary>
        /// This request has its reply at 3004.
        /// </summary>
        ReqLottery= 3003, // 抽奖
        /// <summary>
        /// This is the reply to 3003.
        /// </summary>
        AckLottery= 3004,//返回
        //仓库
        ReqWarehouse= 3005, // 请求
        /// <summary>
        /// This is the reply to 3005.
        /// </summary>
        AckWarehouse= 3006,// 进入返回
        /// <summary>
        /// Codes 3007 to 3009 are requests with no paired Ack.
        /// </summary>
        ReqWarehouseReceive= 3007,// 提取
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqWarehouseTidy= 3008,//整理
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqWarehouseDiscard= 3009,//扔弃
        /** 领取限时返利奖励 **/
        ReqGetTimesReward= 3010,
        /**帮派创建及帮会操作**/
        //请求获取所有帮派列表
        ReqAllFamilyList= 3101,
        //获取所有帮派列表返回
        AckAllFamilyList= 3102,
        //请求申请加入帮会
        ReqApplyJoinFamily= 3103,
        //请求创建帮会
        ReqCreateFamily= 3104,
        //我帮会详细信息
        ReqMyFamilyInfo = 3105,
        /// <summary>
        /// This is the reply to 3105.
        /// </summary>
        AckMyFamilyInfo =3106,
        //退出帮会
        ReqQuitFamily = 3107,
        //帮会申请成员列表返回
        AckApplyJoinList = 3108,
        //请求帮会申请成员列表
        ReqApplyJoinList = 3109,
        //清理帮会申请成员列表
        ReqClearApplyJoinList = 3110,
        //向帮会发送自动加入请求
        ReqAutoJoin = 3111,
        //帮会事件
        AckFamilyEvent = 3112,
        //帮会宣言
        ReqModifyFamilyString = 3113,
        //帮会精神
        ReqModifyFamilySpirit = 3114,
        //帮会示警
        ReqModifyFamilyGuard = 3115,
        //帮会任命
        ReqAppointFamilyPosition = 3116,
        //帮会踢人
        ReqKickFamilyMember = 3117,
        //帮会验证
        ReqFamilyAcceptJoin = 3118,
        //帮会签到
        ReqFamilyCheckIn = 3119,
        //帮会签到推送
        AckFamilyCheckIn = 3120,
        //购买帮会商店道具
        ReqBuyFamilyShopItem = 3121,
        //帮会商店数据推送
        AckFamilyShopItemList = 3122,
        //帮会商店数据请求
        ReqFamilyShopItemList = 3123,
        //帮会事件手动刷新
        ReqFamilyEvent= 3124,


        //报名信息
        ReqFamilyWarSignUpInfo = 3125,
        /// <summary>
        /// This is the reply to 3125.
        /// </summary>
        AckFamilyWarSignUpInfo = 3126,
        /// <summary>
        /// This sign-up request has no paired Ack.
        /// </summary>
        ReqFamilyWarSignUp = 3127,
        //家族战排名
        ReqFamilyWarRank = 3128,
        /// <summary>
        /// This is the reply to 3128.
        /// </summary>
        AckFamilyWarRank = 3129,
        // 家族战斗信息
        AckFamilyWarFightInfo = 3130,
        //家族战城镇信息
        AckFamilyWarHamletList = 3131,
        //请求更新家族战城镇信息
        ReqFamilyWarHamletList = 3132,
        // 进入城镇
        ReqEnterFamilyWarHamlet = 3133,
        //请求与对手pvp
        ReqPvpForFamilyWar = 3134,
        //请求发送邀请
        ReqInvitationJoinFamily = 3135,
        // 返回邀请信息
        AckInvitationJoinFamily = 3136,
        // 同意邀请
        ReqAgreeInvitation = 3137,
        //占领城镇
        ReqFamilyHamletOccupy = 3138,
        /// <summary>
        /// This is the reply to 3138.
        /// </summary>
        AckFamilyHamletOccupy = 3139,
        //家族战退出
        ReqFamilyWarLeave =3140,



        //帮会团队精英怪活动面板
        ReqFamilyEliteMonsterPanel = 3150,
        /// <summary>
        /// This is the reply to 3150.
        /// </summary>
        AckFamilyEliteMonsterPanel = 3151,

        //帮会团队精英怪战斗结束
        AckFamilyEliteMonsterBattleResult = 3152,

        //帮会团队精英怪投票
        ReqFamilyEliteMonsterVote = 3153,
        /// <summary>
        /// This is the reply to 3153.
        /// </summary>
        AckFamilyEliteMonsterVote = 3154,
        /// <summary>
        /// This choice-vote request has no paired Ack.
        /// </summary>
        ReqFamilyEliteMonsterChoiceVote = 3155,
        /// <summary>
        /// This jump push has no request of its own.
        /// </summary>
        AckFamilyEliteMonsterJump = 3156,

        //帮会精英拍卖场-请求进入
        ReqFamilyEliteMonsterAuctionEnter = 3161,
        //帮会精英拍卖场-返回进入
        AckFamilyEliteMonsterAuctionEnter = 3162,
        //帮会精英拍卖场-请求退出
        ReqFamilyEliteMonsterAuctionExit = 3163,
        //帮会精英拍卖场-广播信息更新(客户端请求 返回)
        AckFamilyEliteMonsterAuctionUpdate = 3164,
        //帮会精英拍卖场-潘多拉分配
        AckFamilyEliteMonsterAuctionDropAllocatePanel = 3165,
        //帮会精英拍卖场-请求分配潘多拉道具
        ReqFamilyEliteMonsterAuctionDropAllocate = 3166,
        //帮会精英怪-请求预订潘多拉拍品
        ReqFamilyEliteMonsterBiddingDropBid = 3167,
        //帮会精英怪-请求竞价潘多拉拍品
        ReqFamilyEliteMonsterAuctioningDropBid = 3168,
        //帮会精英怪-请求分配潘多拉拍品界面
        ReqFamilyEliteMonsterAuctionDropAllocatePanel = 3169,
        //帮会精英怪-请求确认潘多拉拍品分配
        ReqFamilyEliteMonsterAuctionDropAllocateConfirm = 3170,
        //帮会精英拍卖场-竞拍潘多拉拍品返回
        AckFamilyEliteMonsterAuctioningDropBid = 3171,
        //帮会精英拍卖场-广播潘多拉拍品拍品竞价状态变更信息
        AckFamilyEliteMonsterAuctioningDropStateChange = 3172,
        //帮会精英拍卖场-npc对话广播
        AckFamilyEliteMonsterAuctionNpcTalk = 3173,
        //帮会精英怪物召唤
        ReqFamilyEliteMonsterSummon = 3174,
        //帮会精英怪物开始拍卖
        ReqFamilyEliteMonsterAuctionLaunch = 3175,

        //帮会神兽赛
        //神兽赛进度
        ReqFamilyPetRace = 3181,
        //查看比赛
        ReqFamilyPetRaceList = 3183,
        /// <summary>
        /// This is the reply to 3183. Code 3182 is left unused.
        /// </summary>
        AckFamilyPetRaceList = 3184,
        //确认ShowUI查看过
        ReqConfirmFamilyPetRace = 3185,

        //精灵塔
        ReqElfTowerPage = 3201,
        //返回当前精灵塔界面
        AckElfTowerPage =3202,
        //请求精灵塔战斗
        ReqElfTowerBattle =3203,
        /// <summary>
        /// This push reports damage. It has no request of its own.
        /// </summary>
        AckElfTowerHurt =3204,
        /// <summary>
        /// This evaluation push has no request of its own.
        /// </summary>
        AckEvaluation = 3205,
        /// <summary>
        /// This rank request has its reply at 3207.
        /// </summary>
        ReqElfTowerRank =3206,
        /// <summary>
        /// This is the reply to 3206.
        /// </summary>
        AckElfTowerRank =3207,

        //请求勇者禁地
        ReqBraveRealmPage = 3230,
        //请求勇者禁地界面返回
        AckBraveRealmPage = 3231,
        //请求勇者禁地战斗
        ReqBraveRealmBattle = 3232,
        //请求勇者禁地战斗推送
        AckBraveRealmBattle = 3233,
        //请求勇者禁地投票
        ReqBraveRealmVote = 3234,
        /// <summary>
        /// This is the reply to 3234.
        /// </summary>
        AckBraveRealmVote = 3235,
        /// <summary>
        /// This choice-vote request has no paired Ack.
        /// </summary>
        ReqBraveRealmChoiceVote = 3236,


        /**组队竞技**/
        //主界面
        ReqArenaHomePage =3301,
        /// <summary>
        /// This is the reply to 3301.
        /// </summary>
        AckArenaHomePage =3302,
        //请求领取功荣返回
        ReqArenaGetReward =3303,
        /// <summary>
        /// This is the reply to 3303.
        /// </summary>
        AckArenaGetReward =3304,

        //请求匹配
        ReqArenaMatch =3305,
        /// <summary>
        /// This is the reply to 3305.
        /// </summary>
        AckArenaMatch =3306,
        //取消匹配
        ReqArenaCancelMatch =3307,
        /// <summary>
        /// This is the reply to 3307.
        /// </summary>
        AckArenaCancelMatch =3308,
        //当前匹配状态
        AckArenaMatchState =3309,

        /**交易相关**/
        //交易界面信息
        AckTradeInfo = 3401,
        //请求发起邀请
        ReqTradeLaunch = 3402,
        //发起邀请推送
        AckTradeLauncher = 3403,
        //同意邀请
        ReqTradeAgree = 3404,
        //请求上架
        ReqTradeOnshelf = 3405,
        //请求交易操作
        ReqTradeOp = 3406,
        //交易完成
        AckTradeClose = 3407,
        //请求下架
        ReqTradeOffshelf = 3408,

        /**活动相关**/
        AckActivityInfo = 3501,//通知活动开启
        /// <summary>
        /// This take-reward request has its reply at 3504, not at 3503.
        /// </summary>
        ReqActivityTakeReward = 3502,
        /// <summary>
        /// This delete push uses 3503, the slot between the reward request and its reply.
        /// </summary>
        AckDelActivity  = 3503, //砍掉活动
        /// <summary>
        /// This is the reply to 3502.
        /// </summary>
        AckActivityTakeReward = 3504,//活动奖励返回
        /// <summary>
        /// This info request takes the last number in this group.
        /// </summary>
        ReqActivityInfo = 3505,//请求活动信息

        /********新天下第一 Start************/
        AckQuarterPlayerReport= 3601,//      报名界面
        /// <summary>
        /// This request has its reply at 3603.
        /// </summary>
        ReqQuarterTopEight= 3602,//      拉取 16强 界面
        /// <summary>
        /// This is the reply to 3602.
        /// </summary>
        AckQuarterTopEight= 3603,//      16 强 返回界面
        /// <summary>
        /// This request has its reply at 3605.
        /// </summary>
        ReqQuarterChampion= 3604,//      拉取 冠军 界面
        /// <summary>
        /// This is the reply to 3604.
        /// </summary>
        AckQuarterChampion= 3605,//      冠军  返回界面
        /// <summary>
        /// This enter request has no paired Ack.
        /// </summary>
        ReqQuarterEnter= 3606,//      进入 比赛
        /// <summary>
        /// This sign-up request is numbered above the screen push at 3601.
        /// </summary>
        ReqQuarterPlayerReport= 3607,//      群组报名
        /// <summary>
        /// Codes 3608 to 3611 are pushes.
        /// </summary>
        AckQuarterPointInfo= 3608,//      玩家积分信息返回
        /// <summary>
        /// This result push has no request of its own.
        /// </summary>
        AckQuarterBattleResult= 3609,//      战斗结果返回
        /// <summary>
        /// This state push has no request of its own.
        /// </summary>
        AckQuarterMatchInfo= 3610,//      当前状态(时间节点)
        /// <summary>
        /// This push is also the reply to the request at 3612, which has a higher value.
        /// </summary>
        AckQuarterSchedule= 3611,//      群组战斗进度返回
        /// <summary>
        /// This request's reply is 3611.
        /// </summary>
        ReqQuarterSchedule= 3612,//      群组战斗进度请求
        /********新天下第一 End************/

        /******** 阴阳斗 Start************/
        ReqPkhomePage      =   3701      ,       //Pk主界面请求
        /// <summary>
        /// This is the reply to 3701.
        /// </summary>
        AckPkhomePage      =   3702      ,       //Pk主界面返回
        /// <summary>
        /// This match request has its reply at 3704.
        /// </summary>
        ReqPkmatch         =   3703      ,       //Pk开始匹配
        /// <summary>
        /// This is the reply to 3703.
        /// </summary>
        AckPkmatch         =   3704      ,       //pk匹配结果
        /// <summary>
        /// This state push has no request of its own.
        /// </summary>
        AckPkmatchState    =   3705      ,       //pk匹配状态返回

        /// <summary>
        /// This cancel request has its reply at 3708, so 3707 is left unused.
        /// </summary>
        ReqPkcancelMatch   =   3706      ,       //pk取消匹配
        /// <summary>
        /// This is the reply to 3706.
        /// </summary>
        AckPkcancelMatch   =   3708      ,       //pk取消匹配
        /********阴阳斗 End************/

        //守护之灵
        AckDragonInfo  = 3801 ,  //守护之灵界面信息返回点
        /// <summary>
        /// This request's reply is 3801, which has a lower value.
        /// </summary>
        ReqDragonInfo  = 3802 ,  //请求守护之灵界面点


        //新手引导部分
        ReqGuideStepList = 3901,      // 请求引导步骤列表
        /// <summary>
        /// This is the reply to 3901.
        /// </summary>
        AckGuideStepList = 3902,      // 请求引导步骤列表返回
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqFinishGuideStep = 3903,    // 请求完成一个引导步骤
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqOpenGuide = 3904,          // 请求服务器开启引导
        /// <summary>
        /// This request has its reply at 3906.
        /// </summary>
        ReqGuideElfInfo = 3905,          // 请求引导小精灵信息
        /// <summary>
        /// This is the reply to 3905.
        /// </summary>
        AckGuideElfInfo = 3906,          // 请求引导小精灵信息返回
        /// <summary>
        /// This counter request has no paired Ack.
        /// </summary>
        ReqCountGuideElfTrigger = 3907,  //请求计数引导小精灵信息

        /******** 修炼系统 Start************/
        ReqPracticePage = 3920,
        /// <summary>
        /// The two requests come first at 3920 and 3921, and the replies follow at 3922 and 3923 in
        /// the same order.
        /// </summary>
        ReqPracticeLvUp = 3921,
        /// <summary>
        /// This is the reply to 3920.
        /// </summary>
        AckPracticePage = 3922,
        /// <summary>
        /// This is the reply to 3921.
        /// </summary>
        AckPracticeLvUp = 3923,
        /// <summary>
        /// This page request has its reply at 3931.
        /// </summary>
        ReqPracticeCopyPage = 3930,
        /// <summary>
        /// This is the reply to 3930.
        /// </summary>
        AckPracticeCopyPage = 3931,
        /// <summary>
        /// This battle request has no paired Ack.
        /// </summary>
        ReqPracticeCopyBattle = 3932,
        /// <summary>
        /// This prop request has no paired Ack.
        /// </summary>
        ReqPracticeCopyProp = 3933,
        /// <summary>
        /// This check request has its reply at 3935.
        /// </summary>
        ReqCheckLotteryBuy = 3934,//检查一番赏购买
        /// <summary>
        /// This is the reply to 3934.
        /// </summary>
        AckCheckLotteryBuy = 3935,
        /******** 修炼系统 End************/

        /******** 推荐有礼 Start************/
        ReqReferralStatus = 3940,      // 推荐有礼-请求推荐码状态
        /// <summary>
        /// This is the reply to 3940.
        /// </summary>
        AckReferralStatus = 3941,      // 请求推荐的状态
        /// <summary>
        /// This request has its reply at 3943.
        /// </summary>
        ReqGetReferralCode = 3942,     // 推荐送码-请求推荐码
        /// <summary>
        /// This is the reply to 3942.
        /// </summary>
        AckGetReferralCode = 3943,     // 请求推荐的送码
        /// <summary>
        /// This request has its reply at 3945.
        /// </summary>
        ReqReferralCode = 3944,       // 推荐受码-请求受码
        /// <summary>
        /// This is the reply to 3944.
        /// </summary>
        AckReferralCode = 3945,       // 请求受码
        /// <summary>
        /// This request has its reply at 3947.
        /// </summary>
        ReqReferralUsersInfo = 3946,  // 推荐有礼-请求推荐列表
        /// <summary>
        /// This is the reply to 3946.
        /// </summary>
        AckReferralUsersInfo = 3947,  // 请求推荐列表
        /// <summary>
        /// This request has its reply at 3949.
        /// </summary>
        ReqReferralReward = 3948,      // 推荐有礼-领取奖励
        /// <summary>
        /// This is the reply to 3948.
        /// </summary>
        AckReferralReward = 3949,      // 请求领取奖励状态
        /******** 推荐有礼 End************/

        /******** 首领的婚礼 Start************/
        AckChief = 4000,//翼王大典界面
        /// <summary>
        /// This request's reply is 4000, which has a lower value.
        /// </summary>
        ReqChief = 4001,//翼王大典请求

        /// <summary>
        /// This info push has no request of its own.
        /// </summary>
        AckChiefMyInfo = 4002,//玩家的信息
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqChiefEnterMap = 4003,//进入地图

        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqChiefTakeReward = 4004,//领取奖励操作

        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckChiefBattleCool = 4005,//战斗通知冷却

        /// <summary>
        /// This request has no paired Ack. Code 4007 is left unused.
        /// </summary>
        ReqChiefChoose = 4006,//摆台选择

        /// <summary>
        /// This is the reply to the rank request at 4011.
        /// </summary>
        AckChiefRank = 4008,

        /// <summary>
        /// This is the reply to 4010.
        /// </summary>
        AckChiefRaceScheduleInfo = 4009,
        /// <summary>
        /// This request's reply is 4009.
        /// </summary>
        ReqChiefRaceScheduleInfo = 4010,

        /// <summary>
        /// This request's reply is 4008.
        /// </summary>
        ReqChiefRank = 4011,

        /// <summary>
        /// Match results for the start and cancel requests both arrive on 4014.
        /// </summary>
        ReqChiefMatchStart = 4012,// 请求开始匹配
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqChiefMatchCancel = 4013,// 请求取消匹配

        /// <summary>
        /// This push carries results for 4012 and 4013.
        /// </summary>
        AckChiefMatch = 4014,// 匹配返回信息

        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqChiefMatch = 4015,// 请求出战
        /********考验系统***********/
        //请求考验主界面信息
        ReqTribeRoleInfo = 4020,
        //返回考验主界面信息
        AckTribeRoleInfo = 4021,
        //请求地图内的角色
        AckTribeRoleInfoListInMap = 4022,
        ////请求地图内的角色返回
        AckTribeMapInfos = 4023,
        //旗帜的占领信息
        AckTribeFlagOccupyInfo = 4024,
        //战斗局势信息
        AckTribeFightInfo = 4025,
        //旗帜占领操作
        ReqTribeFlagOccupy = 4026,
        //旗帜占有者更新
        AckTribeFlagAskReplace = 4027,
        //同意更换
        ReqTribeFlagAgreeReplace = 4028,
        //返回旗帜战跟随角色
        AckTribeFollowRoles = 4029,
        //请求发起锁定
        ReqTribeLaunchJump = 4030,
        //请求是否同意锁定
        ReqTribeFollowJump = 4031,
        //请求是否同意锁定
        ReqTribeStartJump = 4032,
        //踢出锁定
        ReqTribeKickFollowMember = 4033,
        //请求考验主界面信息
        ReqTribeMainUi = 4034,
        //返回考验主界面信息
        AckTribeMainUi = 4035,
        //请求地图可传送列表
        ReqTribeEnterMap = 4036,
        ////请求buff信息
        ReqTribeBuffInfo = 4037,
        //返回buff信息
        AckTribeBuffInfo = 4038,
        //请求购买buff
        ReqTribeBufferBuy = 4039,
        //请求捐献
        ReqTribeDonate = 4040,
        //请求旗帜占领信息
        ReqTribeFlagOccupyInfo = 4041,
        //请求退出奇缘考验
        ReqTribeExit = 4042,
        //无限制通知
        AckTribeBattleCool = 4043,

        //队长喊话
        AckTribeLeaderChat = 4044,

        //请求替换NPC玩家
        ReqTribeChangeNpc = 4045,

        //请求查看玩家
        ReqTribeChangePlayer = 4046,

        //产矿推送
        AckTribeResourceInc = 4047,

        /// <summary>
        /// Codes 4048 to 4053 pair each push with the request right after it.
        /// </summary>
        AckTribePlayerPointRank = 4048,

        /// <summary>
        /// This request's reply is 4048.
        /// </summary>
        ReqTribePlayerPointRank = 4049,

        /// <summary>
        /// This push answers 4051.
        /// </summary>
        AckTribePlayerDonateRank = 4050,

        /// <summary>
        /// This request's reply is 4050.
        /// </summary>
        ReqTribePlayerDonateRank = 4051,

        /// <summary>
        /// This push answers 4053.
        /// </summary>
        AckTribePlayerRecord = 4052,

        /// <summary>
        /// This request's reply is 4052.
        /// </summary>
        ReqTribePlayerRecord = 4053,

        /********重阳神都***********/
        //请求重阳神都信息
        ReqImpactFortInfo = 4060,
        //返回重阳战局信息
        AckImpactFortInfo = 4061,
        //重阳神都战斗
        ReqImpactFortBattle = 4062,
        //重阳神都战斗结果
        AckImpactFortBattle = 4063,
        //返回重阳神都当前层数
        AckImpactFortLayer = 4064,
        //请求使用扫荡
        ReqImpactFortUseSpar = 4065,
        //返回扫荡结果
        AckImpactFortUseSpar = 4066,
        //返回重阳神都护盾buff
        AckImpactFortBuff = 4067,
        //请求重阳神都膜拜
        ReqImpactFortTotem = 4068,
        //返回重阳神都膜拜
        AckImpactFortTotem = 4069,
        //请求退出玩法
        ReqImpactFortQuit = 4070,
        //返回退出玩法
        AckImpactFortQuit = 4071,
        //返回失败状态
        AckImpactFail = 4072,
        //请求重阳神都回到第一层
        ReqImpactFortFirst = 4073,
        //返回重阳神都是否第一层
        AckImpactFortFirst = 4074,
        //请求一键闯关
        ReqImpactFortOneKey = 4075,
        //返回一键闯关
        AckImpactFortOneKey = 4076,
        /********黄金群英赛***********/
        ReqGoldCupPlayerReport = 4080,
        /// <summary>
        /// This is the reply to 4080.
        /// </summary>
        AckGoldCupPlayerReport = 4081,
        /// <summary>
        /// This request has its reply at 4083.
        /// </summary>
        ReqGoldCupTop = 4082,      // 拉取 4强 界面
        /// <summary>
        /// This is the reply to 4082.
        /// </summary>
        AckGoldCupTop = 4083,      // 冠军 返回界面
        /// <summary>
        /// This request has its reply at 4085.
        /// </summary>
        ReqGoldCupChampion = 4084,
        /// <summary>
        /// This is the reply to 4084.
        /// </summary>
        AckGoldCupChampion = 4085,
        /// <summary>
        /// This enter request has no paired Ack.
        /// </summary>
        ReqGoldCupEnter = 4086,      // 进入 比赛
        /// <summary>
        /// Codes 4087 to 4090 are pushes.
        /// </summary>
        AckGoldCupPointInfo = 4087,
        /// <summary>
        /// This result push has no request of its own.
        /// </summary>
        AckGoldCupBattleResult = 4088,
        /// <summary>
        /// This state push has no request of its own.
        /// </summary>
        AckGoldCupMatchInfo = 4089,
        /// <summary>
        /// This push also answers the request at 4091.
        /// </summary>
        AckGoldCupSchedule = 4090,      // 群组战斗进度返回
        /// <summary>
        /// This request's reply is 4090.
        /// </summary>
        ReqGoldCupSchedule = 4091,      // 群组战斗进度请求
        /// <summary>
        /// This sign-up request has no paired Ack.
        /// </summary>
        ReqGoldCupSignUp = 4092,// 主动报名
        /// <summary>
        /// This push is numbered below its request at 4094.
        /// </summary>
        AckGoldCupSignUpAgree = 4093,// 同意报名返回玩家信息
        /// <summary>
        /// This request's reply is 4093.
        /// </summary>
        ReqGoldCupSignUpAgree = 4094,// 请求同意报名（报名唯一识别码）
        /// <summary>
        /// This request has its reply at 4096.
        /// </summary>
        ReqGoldCupCancel = 4095,// 取消比赛
        /// <summary>
        /// This is the reply to 4095.
        /// </summary>
        AckGoldCupCancel = 4096,// 返回已取消


        /***帮派神兽 部分  发布一期之后调整协议***/
        //请求帮派神兽状态 (请求信息、创建帮派后从未打过boss) 判断下一步协议走哪个
        ReqFamilyBossStatus = 4101,
        //帮派神兽状态
        AckFamilyBossStatus = 4102,
        //请求帮派神兽基本信息
        ReqFamilyBossInfo = 4103,
        //返回帮派神兽基本信息
        AckFamilyBossInfo = 4104,
        //请求帮派神兽战斗
        ReqFamilyBossBattle = 4105,
        //返回帮派神兽战斗
        AckFamilyBossBattle = 4106,
        //请求当前帮派拍卖状态
        ReqFamilyAuctionStatus = 4107,
        //返回当前帮派拍卖状态
        AckFamilyAuctionStatus = 4108,
        //请求当前帮派拍卖物品信息
        ReqFamilyBossAuctionInfo = 4109,
        //返回当前帮派拍卖物品信息
        AckFamilyBossAuctionInfo = 4110,
        //请求我的拍卖物品信息
        ReqFamilyBossMyAuction = 4111,
        //返回我的拍卖物品信息
        AckFamilyBossMyAuction = 4112,
        //竞价操作
        ReqFamilyBossBidding = 4113,
        //竞价操作回应
        AckFamilyBossBidding = 4114,
        //请求帮派币结束时间
        ReqFamilyBossEndTime = 4115,
        //请求帮派神兽buff列表
        ReqFamilyBossBuffInfo = 4116,
        //返回帮派神兽buff列表
        AckFamilyBossBuffInfo = 4117,
        //请求购买神兽buff操作
        ReqFamilyBossBuyBuff = 4118,
        //返回购买buff是否成功
        AckFamilyBossBuyBuff = 4119,

        //帮派神兽战斗中推送
        AckFamilyBossHurt = 4120,

        /// <summary>
        /// This end push has no request of its own.
        /// </summary>
        AckFamilyBossBattleEnd = 4121,

        /************灵兽测试部分*************/

        //灵兽测试信息预览
        ReqPetTestState = 4131,
        /// <summary>
        /// This is the reply to 4131.
        /// </summary>
        AckPetTestState = 4132,
        //请求灵兽测试五个最低属性信息
        ReqPetTestInfo = 4133,
        /// <summary>
        /// This is the reply to 4133.
        /// </summary>
        AckPetTestInfo = 4134,
        //普通灵兽信息
        ReqPetTestCommon = 4135,
        /// <summary>
        /// This is the reply to 4135.
        /// </summary>
        AckPetTestCommon = 4136,
        //出租灵兽信息
        ReqPetTestLend = 4137,
        /// <summary>
        /// This is the reply to 4137.
        /// </summary>
        AckPetTestLend = 4138,
        //出租位置使用灵兽
        ReqPetTestUse = 4139,
        /// <summary>
        /// This is the reply to 4139.
        /// </summary>
        AckPetTestUse = 4140,
        //取消使用灵兽
        ReqPetTestNotUse = 4141,
        /// <summary>
        /// This is the reply to 4141.
        /// </summary>
        AckPetTestNotUse = 4142,
        //灵兽回收
        ReqPetTestRecycle = 4143,
        /// <summary>
        /// This is the reply to 4143.
        /// </summary>
        AckPetTestRecycle = 4144,
        //回收查看灵兽信息
        ReqPetTestView = 4145,
        /// <summary>
        /// This is the reply to 4145.
        /// </summary>
        AckPetTestView = 4146,
        //挑战灵兽目标
        ReqPetTestBattle = 4147,
        /// <summary>
        /// This is the reply to 4147.
        /// </summary>
        AckPetTestBattle = 4148,
        /// <summary>
        /// This end push has no request of its own.
        /// </summary>
        AckPetTestBattleEnd =4149,

        /******************乱世佳人************/
        //请求进入乱世佳人信息
        ReqBrawlPkinfo = 4151,
        /// <summary>
        /// This is the reply to 4151.
        /// </summary>
        AckBrawlPkinfo = 4152,
        //请求牌子报名
        ReqBrawlPkreport = 4153,
        /// <summary>
        /// This is the reply to 4153.
        /// </summary>
        AckBrawlPkreport = 4154,
        //请求进入牌子
        ReqBrawlPkenter = 4155,
        //战斗结果
        AckBrawlPkbattleResult = 4156,
        //返回牌子当前战局状态
        AckBrawlPkmatchInfo = 4157,
        //请求查看目雅座位信息
        AckBrawlPkpointInfo = 4158,
        /// <summary>
        /// This request's reply is 4158, which has a lower value.
        /// </summary>
        ReqBrawlPkpointInfo = 4159,
        //请求退出乱世佳人
        ReqBrawlPkleave = 4161,
        //推送离开战斗
        AckBrawlPkend = 4164,


        /******************群装略影************/
        //请求界面信息
        ReqSoulPage = 4200,
        //返回仪表盘界面
        AckSoulPage = 4201,
        //请求报名
        ReqSoulJoin = 4202,
        //请求查看别人
        ReqSoulSelect = 4203,
        //查看返回
        AckSoulSelect = 4204,
        //请求加点
        ReqSoulAddPoint = 4205,
        //查看属性
        ReqSoulPropList = 4206,
        //查看属性返回
        AckSoulPropList = 4207,
        //查看灵兽
        ReqSoulPetList = 4208,
        /// <summary>
        /// This is the reply to 4208.
        /// </summary>
        AckSoulPetList = 4209,
        //请求战报
        ReqSoulReport = 4210,
        /// <summary>
        /// This is the reply to 4210.
        /// </summary>
        AckSoulReport = 4211,
        //灵兽设置请求
        ReqSoulPetSet = 4212,
        //请求装备穿戴
        ReqSoulEquipWear = 4213,
        //请求匹配
        ReqSoulMatch = 4214,
        //请求退出
        ReqSoulAbandon = 4215,
        //匹配状态返回
        AckSoulMatchState = 4216,
        //确认取消匹配
        ReqSoulMatchCancel = 4217,
        //请求战斗附加属性及加成
        ReqSoulBattleProp = 4218,
        //返回战斗属性及加成
        AckSoulBattleProp = 4219,
        //请求卸下装备
        ReqSoulEquipUnWear = 4220,
        //替换了宠物推送
        AckSoulBattlePetUpdate = 4221,

        /**********角色装备*********/
        //角色界面请求
        ReqCharacterPage = 4230,
        //角色界面返回
        AckCharacterPage = 4231,
        //角色界面升级装备
        ReqCharacterLvUp = 4232,
        //角色界面升级返回
        AckCharacterLvUp = 4233,
        //角色界面随机装备
        ReqCharacterRefresh = 4234,
        //角色界面随机返回
        AckCharacterRefresh = 4235,
        //随机装备确认
        ReqCharacterConfirm = 4236,
        /// <summary>
        /// This is the reply to 4236.
        /// </summary>
        AckCharacterConfirm = 4237,

        /**角色装备副本**/
        //副本界面
        ReqCharacterCopyPage = 4240,
        /// <summary>
        /// This is the reply to 4240.
        /// </summary>
        AckCharacterCopyPage = 4241,
        /// <summary>
        /// This battle request has no paired Ack.
        /// </summary>
        ReqCharacterCopyBattle = 4242,
        //副本钥匙道具
        ReqCharacterCopyProp = 4243,
        //解锁
        ReqCharacterUnlock = 4245,
        /// <summary>
        /// This is the reply to 4245. Code 4244 is left unused.
        /// </summary>
        AckCharacterUnlock = 4246,


        //冒险记录
        ReqChronicleInfos = 4300,
        /// <summary>
        /// This is the reply to 4300.
        /// </summary>
        AckChronicleInfos = 4301 ,

        /***************家族守护灵***********************/
        //请求守护灵界面
        ReqFamilyGuardianPanel = 4501,
        /// <summary>
        /// This is the reply to 4501.
        /// </summary>
        AckFamilyGuardianPanel = 4502,
        //请求守护灵冥想
        ReqFamilyGuardianMeditate = 4503,
        /// <summary>
        /// This is the reply to 4503.
        /// </summary>
        AckFamilyGuardianMeditate = 4504,
        //请求守护灵完善
        ReqFamilyGuardianPerfect = 4505,
        /// <summary>
        /// This is the reply to 4505.
        /// </summary>
        AckFamilyGuardianPerfect = 4506,
        //请求守护灵突破
        ReqFamilyGuardianBreakthrough = 4507,
        /// <summary>
        /// This is the reply to 4507.
        /// </summary>
        AckFamilyGuardianBreakthrough = 4508,

        ///跨服云集行商
        //请求行商界面
        ReqTradeHouseInfo = 5401,
        /// <summary>
        /// This is the reply to 5401. The trade-house codes skip some numbers between pairs.
        /// </summary>
        AckTradeHouseInfo = 5402,
        //请求个人行商上架
        ReqTradeHouseOnshelf = 5405,
        /// <summary>
        /// This is the reply to 5405.
        /// </summary>
        AckTradeHouseOnshelf = 5406,
        //请求个人行商下架
        ReqTradeHouseOffshelf = 5407,
        /// <summary>
        /// This is the reply to 5407.
        /// </summary>
        AckTradeHouseOffshelf = 5408,
        //请求购买预约
        ReqTradeHousePreOrder = 5411,
        /// <summary>
        /// This is the reply to 5411.
        /// </summary>
        AckTradeHousePreOrder = 5412,
        //请求购买
        ReqTradeHouseBuy = 5413,
        /// <summary>
        /// This is the reply to 5413.
        /// </summary>
        AckTradeHouseBuy = 5414,
        //请求领取货物
        ReqTradeHouseCollect = 5417,
        /// <summary>
        /// This is the reply to 5417.
        /// </summary>
        AckTradeHouseCollect = 5418,
        //请求产出记录
        ReqTradeHouseRecord = 5421,
        /// <summary>
        /// This is the reply to 5421.
        /// </summary>
        AckTradeHouseRecord = 5422,
        //请求解封摊位
        ReqAddTradeHouseBooth = 5423,
        /// <summary>
        /// This is the reply to 5423.
        /// </summary>
        AckOpenTradeHouseBooth = 5424,
        //取消持有订单请求
        ReqTradeHouseCancelOrder = 5425,
        /// <summary>
        /// This is the reply to 5425.
        /// </summary>
        AckTradeHouseCancelOrder = 5426,
        //请求待审核交易物品列表
        ReqTradeHouseAuditList = 5429,
        /// <summary>
        /// This is the reply to 5429.
        /// </summary>
        AckTradeHouseAuditList = 5430,
        //查看他人信息
        ReqTradeHouseOtherPlayerInfo = 5441,
        /// <summary>
        /// This is the reply to 5441.
        /// </summary>
        AckTradeHouseOtherPlayerInfo = 5442,

        /** 临时仓库获取物品部分**/
        ReqTemporaryInventory = 5501,
        /// <summary>
        /// This is the reply to 5501.
        /// </summary>
        AckTemporaryInventory = 5502,
        /// <summary>
        /// This request has its reply at 5504.
        /// </summary>
        ReqGetBackTemporaryGood = 5503,
        /// <summary>
        /// This is the reply to 5503.
        /// </summary>
        AckGetBackTemporaryGood = 5504,


        /**嗨新7- 7系类程大礼包**/
        ReqNewNoviceSevenDay = 6101,
        /// <summary>
        /// This is the reply to 6101.
        /// </summary>
        AckNewNoviceSevenDay = 6102,
        /// <summary>
        /// Codes 6103 to 6105 are requests with no paired Ack.
        /// </summary>
        ReqNewNoviceGetTaskReward = 6103,
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqNewNoviceGetIntegralReward = 6104,
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqBuyNewNoviceDay = 6105,

        /// <summary>
        /// This request has its reply at 6302.
        /// </summary>
        ReqAncientBlessingRecord = 6301,
        /// <summary>
        /// This is the reply to 6301.
        /// </summary>
        AckAncientBlessingRecord = 6302,
        /// <summary>
        /// This request has its reply at 6304.
        /// </summary>
        ReqAncientBlessingLottery = 6303,
        /// <summary>
        /// This is the reply to 6303.
        /// </summary>
        AckAncientBlessingLottery = 6304,


        // 国群赛投票
        ReqGoldCupVoteInfo = 6401,//群英赛投票界面请求
        /// <summary>
        /// This is the reply to 6401.
        /// </summary>
        AckGoldCupVoteInfo = 6402,// 群英赛投票界面返回
        /// <summary>
        /// This vote request has no paired Ack.
        /// </summary>
        ReqGoldCupVote = 6403,// 群英赛投票操作

        /**国庆活动**/
        ReqNationalDayTask = 7001,    //请求国庆任务
        /// <summary>
        /// This is the reply to 7001.
        /// </summary>
        AckNationalDayTask = 7002,    //响应国庆任务
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqNationalDayGetReward = 7003,  //请求领取任务奖励

        /// <summary>
        /// This request has its reply at 7012.
        /// </summary>
        ReqNationalDayShopInfo = 7011, //请求国庆商店信息
        /// <summary>
        /// This is the reply to 7011.
        /// </summary>
        AckNationalDayShopInfo = 7012, //回应国庆商店信息
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqNationalDayShop = 7013,    //请求购买国庆商城商品

        /// <summary>
        /// This request has its reply at 7022.
        /// </summary>
        ReqNationalDayPage       =     7021,  //请求国庆转盘抽奖界面信息
        /// <summary>
        /// This is the reply to 7021.
        /// </summary>
        AckNationalDayPage       =     7022,  //回应国庆转盘抽奖界面信息
        /// <summary>
        /// This request has its reply at 7024.
        /// </summary>
        ReqNationalDayLottery    =     7023,  //请求国庆转盘抽奖
        /// <summary>
        /// This is the reply to 7023.
        /// </summary>
        AckNationalDayLottery    =     7024,  //回应国庆转盘抽奖

        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqNationalDayGetTimesReward = 7025,    //请求 领取历史抽奖进度奖励

        /// <summary>
        /// This request has no paired Ack. Code 7026 is left unused.
        /// </summary>
        ReqNationalDayResetBoxes = 7027,//请求重置盲盒气泡

        /// <summary>
        /// This request has its reply at 7032.
        /// </summary>
        ReqNationalDayCompound = 7031,   //请求合成材料
        /// <summary>
        /// This is the reply to 7031.
        /// </summary>
        AckNationalDayCompound = 7032,   //回应合成材料

        /// <summary>
        /// This request has its reply at 7042.
        /// </summary>
        ReqEnterParade       =   7041,      //请求 进入巡游界面
        /// <summary>
        /// This is the reply to 7041.
        /// </summary>
        AckEnterParade       =   7042,      //回应 进入巡游界面

        /// <summary>
        /// This push has no request of its own. Code 7043 is left unused.
        /// </summary>
        AckNationalRobot     =   7044,      //回应 机器人操作

        /// <summary>
        /// This request has its reply at 7046.
        /// </summary>
        ReqQuitParade        =   7045,      //请求 退出巡游界面
        /// <summary>
        /// This is the reply to 7045.
        /// </summary>
        AckQuitParade        =   7046,      //回应 退出巡游界面

        /// <summary>
        /// This request has its reply at 7048.
        /// </summary>
        ReqReleaseBalloons   =   7047,      //请求 放出气球
        /// <summary>
        /// This is the reply to 7047.
        /// </summary>
        AckReleaseBalloons   =   7048,      //回应 放出气球

        /// <summary>
        /// This request has its reply at 7052.
        /// </summary>
        ReqDanmakuInfo       =   7051,      //请求 弹幕信息
        /// <summary>
        /// This is the reply to 7051.
        /// </summary>
        AckDanmakuInfo       =   7052,      //回应 弹幕信息

        /// <summary>
        /// This request has its reply at 7062.
        /// </summary>
        ReqParadeInfo        =   7061,      //请求 巡游面板信息
        /// <summary>
        /// This is the reply to 7061.
        /// </summary>
        AckParadeInfo        =   7062,      //回应 巡游面板信息
        /// <summary>
        /// This request has its reply at 7064.
        /// </summary>
        ReqNationalParade    =   7063,      //请求 参加巡游
        /// <summary>
        /// This is the reply to 7063.
        /// </summary>
        AckNationalParade    =   7064,      //回应 参加巡游

        /// <summary>
        /// This request has its reply at 7102.
        /// </summary>
        ReqWorldBossPanel    =   7101,      //请求 庆典活动界面
        /// <summary>
        /// This is the reply to 7101.
        /// </summary>
        AckWorldBossPanel    =   7102,      //回应 庆典活动界面
        /// <summary>
        /// This kill broadcast has no request of its own.
        /// </summary>
        AckWorldBossKill     =   7103,      //回应 宝箱怪击杀广播

        /// <summary>
        /// This push has no request of its own. It is separate from the request-and-reply pair at
        /// 7202 and 7203.
        /// </summary>
        AckWorldMonsterInfo  =   7201,      //回应 世界boss排行信息
        /// <summary>
        /// This request has its reply at 7203.
        /// </summary>
        ReqWorldBossMonsterInfo  =   7202,  //请求 世界boss排行信息
        /// <summary>
        /// This is the reply to 7202.
        /// </summary>
        AckWorldBossMonsterInfo  =   7203,  //回应 世界boss排行信息

        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckPlayerVoteInfo  = 7501,     //系统投票活动开启信息
        /// <summary>
        /// This request has its reply at 7503.
        /// </summary>
        ReqVoteNotice      = 7502,     //玩家投票活动请求弹出提示框
        /// <summary>
        /// This is the reply to 7502.
        /// </summary>
        AckVoteNotice      = 7503,     //玩家投票活动服务端返回提示框


        /// <summary>
        /// This request has its reply at 7602.
        /// </summary>
        ReqYahooPower        =   7601,      //请求 雅虎元力界面信息
        /// <summary>
        /// This is the reply to 7601.
        /// </summary>
        AckYahooPower        =   7602,      //回应 雅虎元力界面信息
        /// <summary>
        /// This level-up request has no paired Ack.
        /// </summary>
        ReqUpYahooPowerLv    =   7603,      //请求 雅虎元力升级

                //雅虎神话抽奖
        ReqMythologyLottery  =  7701,      //请求雅虎神话抽奖界面界面
        /// <summary>
        /// This is the reply to 7701.
        /// </summary>
        AckMythologyLottery  =  7702,      //返回雅虎神话抽奖界面界面
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqMythologyTrain    =  7703,      //请求雅虎神话重新择优培养（若没升级）
        /// <summary>
        /// This request has its reply at 7705.
        /// </summary>
        ReqMythologyUpgrade  =  7704,      //请求雅虎神话升级界面
        /// <summary>
        /// This is the reply to 7704.
        /// </summary>
        AckMythologyUpgrade  =  7705,      //返回雅虎神话升级界面
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqMythologyInheritance=7706,      //请求雅虎神话传承
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqMythologyFusionUpgrade=7707,      //请求雅虎神话融合升级


        /// <summary>
        /// These novice-bag pushes have no requests of their own.
        /// </summary>
        AckDelNoviceBagItem =7801  ,     //推送新手背包删除道具
        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckUpdateNoviceBag  =7802  ,     //推送新手背包物品
        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckNoviceTrial      =7803  ,     //打开新手试用弹框
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqSetNoviceTrial   =7804  ,     //请求宠物设置
        /// <summary>
        /// This request has its reply at 7806.
        /// </summary>
        ReqNoviceTrialPetList=7805 ,     //请求灵兽列表
        /// <summary>
        /// This is the reply to 7805.
        /// </summary>
        AckNoviceTrialPetList=7806 ,     //请求灵兽列表

        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckNeedPopUp        =     7807,    //返回开启充值
        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckFirstChargeState =     7808,    //返回首充
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqFirstCharge  =         7809,    //请求首充
        /// <summary>
        /// This request has no paired Ack.
        /// </summary>
        ReqFirstChargePage =      7810,    //请求首充界面



        /// <summary>
        /// This request has its reply at 8002.
        /// </summary>
        ReqUseVoucher       =     8001,    //请求卡券
        /// <summary>
        /// This is the reply to 8001.
        /// </summary>
        AckUseVoucher       =     8002, //返回卡券

        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckSocialRewardInfo =    8101   ,    //通知领取社交开启
        /// <summary>
        /// This request has its reply at 8103.
        /// </summary>
        ReqGetSocialReward  =    8102   ,    //请求领取社交奖励
        /// <summary>
        /// This is the reply to 8102.
        /// </summary>
        AckGetSocialReward  =    8103   ,    //通知领取社交奖励


        /// <summary>
        /// This push has no request of its own.
        /// </summary>
        AckEreport   =    8104  ,    //日报数据

        /// <summary>
        /// The 10101 to 10106 range sits above the talent codes at 10001 to 10016 and must not
        /// overlap them.
        /// </summary>
        ReqMechanicalBonusInfo  = 10101 , // 发条奖励界面请求
        /// <summary>
        /// This is the reply to 10101.
        /// </summary>
        AckMechanicalBonusInfo  = 10102 , // 发条奖励界面回复
        /// <summary>
        /// This request has its reply at 10104.
        /// </summary>
        ReqMechanicalBonusClaimDay = 10103 , // 每日发条奖励领取
        /// <summary>
        /// This is the reply to 10103.
        /// </summary>
        AckMechanicalBonusClaimDay = 10104 , // 每日发条奖励回复
        /// <summary>
        /// This request has its reply at 10105's pair, 10106.
        /// </summary>
        ReqMechanicalBonusClaimExtra = 10105 , // 发条奖励额外领取
        /// <summary>
        /// This is the reply to 10105.
        /// </summary>
        AckMechanicalBonusClaimExtra = 10106 , // 发条奖励额外回复

        //混服地图相关
        //玩家输入，查看指定单位详情
        ReqPlayerUnitDetailInfo = 1210,
        //玩家输入，查看指定单位详情返回
        AckPlayerUnitDetailInfo = 1211,
        //主动发送坐标
        ReqUpdatePlayerUnitCoords = 1220,
    }

}
