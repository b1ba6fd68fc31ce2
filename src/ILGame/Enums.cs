using System;
using FairyGUI;

namespace ILGame {
	#region Enum define

	//行为类型
	public enum EquipCultivateBagList
	{
		//Cultivate
		Default            = 0,//默认
		EquipUpgrade       = 1,//装备升级
		EquipRefine        = 2,//装备精练
		EquipGemInlay      = 3,//装备宝石镶嵌
		EquipReset	       = 4,//装备重制
		EquipEdgeIdentify  = 11,//神量打造鉴定
		EquipEdgeUpgrade   = 12,//神量打造强化
		EquipEdgeGemInlay  = 13, //神量打造镶嵌
		EquipEnhance = 5,
		EquipMaterialReheat = 6,
		EquipAntiquesSurrender = 14,
		EquipRelicRefining = 15,
		EquipRelicAbsorb = 16,
		EquipArtifact = 21,//神器
		EquipRelicReduction = 22,
		EquipRanRefine = 23,
	}

	//外部功能类型
	public enum ExtFuncType
	{
		EXIT_GAME=0,                    //退出游戏
		UNIONSDK_TO_LOGIN=1001,           //登录
		UNIONSDK_TO_PAY=1002,             //充值
		CMD_GET_IM_MSG=2001,              //获取在线聊天消息信息指令
		IM_GET_MSG=CMD_GET_IM_MSG,        //请求在线聊天消息 (unity->native, same code as the reply)
		CMD_SET_IM_STATUS=2002,                 //设置IM是否上线
		SETLANG=2003,            //更改语言
		OPEN_COMMUNITY=2004,            //打开社区,语言为中文切换
		UNIONSDK_SETWINDOW_SIZE = 30001,    //设置PC窗口大小

		/// <summary>
		/// Send codes in the 40001 block travel unity to native; the matching receive codes sit in
		/// the 40101 block.
		/// </summary>
		DOYIN_OPEN_SIDEBAR_SEND = 40001, // （抖音）打开侧边栏 （unity->native）
		DOYIN_OPEN_DESKTOP_SEND = 40002, // （抖音）打开台前调度 （unity->native）
		DOYIN_OPEN_CUSTOMER_SEND = 40003, // （抖音）打开客服 （unity->native）
		
		DOYIN_OPEN_SIDEBAR_RECV = 40101, // （抖音）打开侧边栏完成回调 （native->unity）
		DOYIN_OPEN_DESKTOP_RECV = 40102, // （抖音）打开台前调度完成回调 （native->unity）
		DOYIN_OPEN_OTHER_RECV = 40103, // （抖音）其他服务完成回调 （native->unity）
		
		/// <summary>
		/// Overseas send codes are 5000x and their native replies are 5100x with the same last
		/// digit.
		/// </summary>
		OverSeaFacebookShareSend = 50001, // （海外）facebook分享 （unity->native）
		OverSeaRequestRateSend = 50002, // （海外）请求好评 （unity->native）
		OverSeaOpenUserCenterSend = 50003, // （海外）打开用户中心 （unity->native）
		OverSeaGameEventSend = 50004, // （海外）游戏打点 （unity->native）
		
		OverSeaFacebookShareRecv = 51001, // （海外）facebook分享 （native->unity）
		OverSeaRequestRateRecv = 51002, // （海外）请求好评 （native->unity）
		OverSeaOpenUserCenterRecv = 51003, // （海外）打开用户中心 （native->unity）
		OverSeaGameEventRecv = 51004, // （海外）游戏打点 （native->unity）
		
		/// <summary>
		/// Uses 999999 to stay clear of every grouped code block.
		/// </summary>
		OpenUrl = 999999,				//打开url
	}

	// IconType , 图标类型定义
	public enum IconType
	{
		PropItem,   // 道具图标
		PetItem,    // 宠物道具图标
		PetEuqip,   // 宠物装备图标
		MagicSkill, // 法术技能图标
		PetSkill,   // 宠物技能图标
    }

	// RingTaskType , 任务条目类型
	public enum RingTaskType
	{
		SubmitPet = 1,//提交宠物类型
		CatchPet = 2,//捕捉宠物类型
		CatchMultPet = 3,   //捕捉多只宠物类型
		EnemyDropItem = 4,//打怪获得道具
		SubmitItem = 5,//提交道具
		SubmitDropResource = 6,//提交掉落资源类型
		NpcBattle = 7,	//npc战斗类型
		BattleConter = 8,	// 战斗计数追踪
		NpcDialog = 9,	// NPC对话
		MonsterBattle = 10,  // 怪物战斗类型
	}

	// 战斗设置类型
	public enum SettingFightingType
	{
		/// <summary>
		/// Values 1 to 5 target one's own pet; 10 to 18 are general settings, and 6 to 9 belong to
		/// no member.
		/// </summary>
		SpiritAddBlood_Other				= 1,				//战斗中使用血清补血-对自己宠物
		ItemAddBlood_Other					= 2,				//战斗中使用道具补血-对自己宠物
		ItemAddPower_Other					= 3,				//战斗中使用能量果实-对自己宠物
		GiveUpNoBloodItem_Other				= 4,				//战斗中不怕死唷-对自己宠物

		EatAllMeatItem_Other				= 5,				//战斗中吞噬大悟咒-对自己宠物
		PlayerFirstAction					= 10,				//玩家先手行为
		PlayerNormalAction					= 11,				//玩家后续行为
		PetFirstAction						= 12,				//宠物先手行为
		PetNormalAction						= 13,				//宠物后续行为
		SpiritAddBlood						= 14,				//战斗中使用血清补血
		ItemAddBlood						= 15,				//战斗中使用道具补血(道具复活)(只有玩家可以使用能量果实)
		SpiritRevive						= 16,				//宠物死亡后使用血清复活
		ItemRevive							= 17,				//宠物死亡后使用道具复活
		ItemAddPower						= 18,				//战斗中使用能量果实

		// Auto-battle slots: 0 first action, 1 later actions
		PlayerFight0 = PlayerFirstAction,
		PlayerFight1 = PlayerNormalAction,
		PetFight0 = PetFirstAction,
		PetFight1 = PetNormalAction,

		// value1 of a player action slot: the command codes of SettingItem's cmdList {11, 12, 13, 14}
		PlayerNormalAttack = 11,	//普通攻击
		PlayerPetGive = 12,		//防御
		PlayerSKill = 13,		//技能
		PlayerActive = 14,		//捕捉
	}

	// 战斗设置指令类型
	public enum FightSettingCmdType
	{
		/// <summary>
		/// Per the comments, attack weighs times 1 and defend times 0.5.
		/// </summary>
		Attack = 11,            //攻击*1
		Defend = 12,            //防御*0.5
		Skill = 13,             //技能
		Escape = 14,            // 逃跑
	}

	// 战斗设置目标类型
	public enum FightSettingTargetType
	{
		Myself = 1,             //自己的角色
		Pet = 2,                //宠物
		MyselfAndPet = 3,       //自己和宠物 
		AnyInMyTeam = 4,        //自己队伍中任意角色
		Enemy = 5,              //对象
		MyTeam = 6,             //对手队伍
	}

	public enum PetSelectViewType
	{
		PetExchange												= 1,				//换宠
		PetAtlasCollect											= 2,				//图鉴收录
		PetDeptUpgrade											= 3,				//宠物培养
		PetExchangeAddition										= 4,				//宠物转让增加面板
		PetExchangeSelcetPet = PetExchange,
		PetExchangeAdditonSelcetPet = PetExchangeAddition,
	}

	//宠物属性界面
	public enum PetAttriButesViewType
	{
		hp =1,
		atk = 2,
		def =3,
		dex = 4,
		hpMax = 5,
		atkMax = 6,
		defMax  = 7,
		dexMax = 8,
		growth = 9,
		fighting = 10,
	}

	//宠物特殊属性类型
	public enum PetSpecialAttri
	{
		Normal = 0,
		fighting = 1,
		totalGrowth = 2,
	}

	// TeamLimitType , 组队限制
	internal enum TeamLimitType
	{
		None                   = 0,
		TeamLimit_1            = 1,//允许任何人
		TeamLimit_2            = 2,//拒绝移动端玩家
		TeamLimit_3            = 3,//只允许特定阵营
		TeamLimitFriend        = 4,//允许特定好友
		TeamLimitClan          = 5,//只允许特性家族
	}

	// 提示框类型
	public enum TipsType
	{
		/// <summary>
		/// Only the first member is pinned to 0; the rest follow by position, so inserting one
		/// shifts all later values.
		/// </summary>
		NormalItem = 0,     // 普通道具 ItemProvider --> GetItemTipInfoById(m_itemId, num, 0);
		BagItem,            // 包裹道具 ItemProvider --> GetItemTipInfo(item);
		BodyEquipItem,      // 身上装备道具 point GMyGuid
		StoreHouseItem,     // 仓库道具 仓库数据
		StoreHouseBagItem,  // 包裹操作到仓库后的道具
		EquipSkill,         // 技能
		PetSkill,           // 宠物技能
		Other,              // 特殊道具
		RestsWindowBagItem, // 休闲包裹道具
		RoleItem,           // 角色头像
        BattleUseItem,//战斗使用道具
        FamilyBossRewardItem,// 组队随机平分奖励界面传入几率
        StoreHouseWorldItem, //仓库世界道具
        StoreHouseWorldBagItem, //仓库世界包裹道具
        SystemRewardItem, //系统奖励道具
	}

	// 贸易类型
	public enum TradeType
	{
		ITEM,
		PET
	}

	// FriendViewType, 好友界面
	internal enum FriendViewType
	{
		Session     = 0,    // 会话
		Friend      = 1,    // 好友
		FriendChat  = 2,    // 好友私聊
		FriendApply = 3,    // 好友申请
		FriendBlack = 4,    // 黑名单
	}

	// 主城更新类型
	internal enum MainCityUpdateUIEventType
	{
		SHOW_ROLE_LV_UP_ANI = 0,    // 展示升级动画
		SHOW_ROLE_INFO_TIPS = 1,    // 展示角色信息提示
		HIDE_ROLE_INFO_TIPS = 2,    // 隐藏角色信息提示
	}

	//二级界面类型
	public enum PopupViewType
	{
		/// <summary>
		/// The first four are pinned to 0 to 3; later members continue implicitly from 4, so
		/// reordering them changes their values.
		/// </summary>
		ItemTips    = 0,
		HelpTips	= 1,
		PlayerTips	= 2,
		SkillTips	= 3,
		PetReincarnationForntTips,
		BuffTips,
		DailyActivities,
		PetNatureAttrisDesc,
		FamilyBossAwardRandomTips,
		GemDetailsTips,
		ArtifactSuitTips,  //神器tips
		ArtifactDevelopItemTips,
	}

	internal enum RechargeType
	{
		Diamond     = 1,
		MonthCard   = 2,
		Activity    = 3,
	}

    // 商店类型
    public enum ShopType
	{
		DiamondShop  = 1,    // 积分（钻石）商场
		BindDiamondShop =2,  //绑定积分（非充值）商场
		ReputationShop =3 ,  //声望商场
		IntegralShop =4 ,   //积分商城
		Market_24 = 5,   // 24小时超市
		LuckCardShop = 6,   // 幸运卡商店
		LimitShop = 7,  //时限商店
		PointsShop = 8, //积分商店
		LimitPointsShop = 9, //时限积分商店
		LimitTimePointsShop =10,//限时积分商店
		ImpactFortShop =11,//攻城战商店
		LimitActivityQuotaGift = 12, //限时活动定额礼包
		SeasonWarMakesShop	= 13,	//赛季积分商店
		VipLimitShop = 14,  //VIP折扣商店
		RoleSkinShop = 15,  //角色形象皮肤商店
		HonorShop = 16,  //名望值
		PetSkinShop = 17,  //宠物皮肤道具商店
        MysteryMerchant = 18, //神秘商人
        DailyDiscount = 19, //每日折扣
		SeashellShop = 20,//海贝积分商店
		QuotaNewGiftShop	= 21,	//新活动超值礼包商店
		NewDiscountShop = 22,  // 新折扣商店
        RoleAuraShop = 23,  //角色光环皮肤商店
		LimitActivityNewQuotaGift = 24, //限时新活动超值礼包商店
		CarefullySelectShop = 25,  //精挑细选
		CarefullySelectWarMakes = 26,  //精挑细选战令
		TraveOderShop = 27,  //远行商人
		CommonShop = 28,  //可刷新的普通商店

		// Names under which StoreModel loads the tables that ShopItem reads for the shops above
		BindingDiamondShop = BindDiamondShop,
		StoneShop = Market_24,
		SeashellShopNew = SeashellShop,
		CollectionShop = PointsShop,
		CollectionShopNew = LimitTimePointsShop,
		Chat = SeasonWarMakesShop,
		SpoilsWar = ImpactFortShop,
		VIPShop = VipLimitShop,
    }

	// 宠物拍卖条件
	public enum PetAuctionCondition
	{
		Level = 0,          // 等级
		Quality,            // 品质
		Gem,                // 宝石
		SkillCount,         // 技能个数
	}

	/// <summary>
	/// 锻造模块协议统一更新界面信息枚举
	/// </summary>
	public enum SmithingProxyUpdateDataType
	{
		EquipBulid,
		EquipIdentify,//装备鉴定
		EquipReset,//装备重置
		EquipStrengthen,//装备强化
		ItemCuisine,
	}

	public enum WebviewEventType
	{
		PageStart				= 0, //页面开始加载
		PageFinish				= 1, //页面结束加载
		PageProgressChanged		= 2, //页面加载进度变化
		PageErrorReceived		= 3, //页面加载错误
		LoadProgressChanged		= 4, //webview实例网页加载进度变化
		UrlChanged				= 5, //页面跳转
		MessageEvent			= 6, //网页记载请求把通知传给Unity层 MessageHandler

		// Names of the events that WebviewMgr raises
		EVENT_WEBVIEW_LOAD_PROGRESS = LoadProgressChanged,
		EVENT_WEBVIEW_LOAD_PAGE = UrlChanged,
		EVENT_WEBVIEW_MESSAGE = MessageEvent,
		// Sent on SDK_EVENT_WEBVIEW, where 1 is open and 0 closed
		EVENT_WEBVIEW_CLOSE = 0,
	}

	public enum WebviewPostMessageType
	{
		/// <summary>
		/// Only one message type is defined, at 103, so other codes have no member.
		/// </summary>
		CLOSE_ALL_PAGES = 103,	// 关闭活动
		TYPE_CLOSE_WEBVIEW = CLOSE_ALL_PAGES,
	}

	/// <summary> T ID ** Name **  宠物伙伴解锁判断类型</summary>
	public enum PartnerUnlockOperate
	{
		None        = 0,
		Level       = 1,    // 等级
		ItemPrice   = 2,    // 道具价格
		LvAndItem   = 3,    // 等级和道具
		LimitAcitvity = 4,  // 限定活动
		Payment     = 5,    // 氪金
		Vip         = 6,    // VIP
		MainTaskId  = 7,    // 主线任务Id
		BigVip      = 8,    // 大会员
		UnlockByMoney     = 9,    // 付费解锁
		UnlockByTask      = 10,   // 任务解锁
		UnlockByMoneyTask = 11,   // 付费加任务解锁
	}

	/// <summary>
	/// Values run 1 to 25 without gaps; a new trigger should take 26.
	/// </summary>
	public enum SpriteGuideType
	{
		InTime = 1,         //时间到了自动弹出
		MainTask = 2,       //玩家主线任务的时候
		PlayerLevel = 3,    //玩家等级到达xx的时候
		PetLevel = 4,       //宠物等级到达xx等级的时候
		Task = 5,           //玩家当前任务进度正好为的时候
		EasterEgg = 6,      // 触发彩蛋
		TaskAfterNoAction = 7,  // 玩家当前任务过了一段时间，没有任何操作了  页面不活动 任务没有操作
		TaskAfterInTarget = 8,  // 玩家正处于某一任务或是地图坐标中。
		TaskAfterNoActionAndDarkMole = 9,   // 玩家任务过了一段时间还没有任何操作-顶边的小黑条出现
		BattleTurnNoOpt = 10,   //进行到战斗中的第xx回合，玩家一直点击（没有做任何操作）
		TaskAfterPlayerAttr = 11,   //玩家初始化的属性满足xx条件后t时间至少有1个条件达成，但是一直没有升级（主动让玩家去升级）
		TaskAfterBattleNoProgress = 12, //玩家战斗连续 N回合没进度，但是没有退出战斗也没有使用战斗道具
		TaskAfterAttrDiff = 13,     //玩家属性相差xx后出现系统引导
		WearEquip = 14,     //玩家穿xx件装备后出现 (引导免费领取装备)
		BattleAttackTimes = 15,     //玩家攻击怪物N次后
		GetRidePet = 16,    //玩家获取第一只坐骑宠物后
		EquipRidePet = 17,  //玩家装备坐骑宠物后
		TaskAfterEnemyTooBig = 18,  //战斗敌方人数超过xx数量时
		BattleTurnStart = 19,     //战斗回合开始，按照配置引导 (进去回合指定之后可能很快就结束了回合，需要监听玩家点击战斗指令后再执行引导，需要监听)
		BattleTurnStartAndCommond = 20, //战斗回合开始，进入指令选择，玩家长时间未进行指令选择（需要监听战斗指令是否弹出，玩家选擇指令）
		/// <summary>
		/// Per its comment this trigger uses a 60 second window after entering battle.
		/// </summary>
		TaskAfterBattleNoEquip = 21,    //进入战斗后60s内玩家没有选择装备指令时出现引导（状态机）
		GuideEnd = 22,      // 战斗引导结束了
		TaskAfterStayTooLong = 23, //玩家当前任务过了一段时间，没有任何操作了  页面不活动 任务有操作 允许客户端重复刷新本任务 如果不需要刷新 重新发送一次任务
		TaskAfterBaseAttrs = 24, //玩家初始化的属性满足xx条件后t时间至少有1个条件达成，但是一直没有查看（条件）
		TaskAfterInMapId = 25, //玩家正处于某一地图上坐标不做要求
	}

    /// 精灵引导协议触发事件
    public static class SpriteGuideEventCenter
    {
        /// <summary>
        /// A single static delegate; subscribers should add and remove with += and -= so assigning
        /// does not drop others, and it is null until someone subscribes.
        /// </summary>
        public static System.Action<SpriteGuideType, SpriteGuideEventData> OnSpriteGuideEvent;
    }
    #endregion
	//宠物装备部位
	public enum EquipPetType
	{
		/// <summary>
		/// Slot numbers differ from EquipPos: here head is 2 and clothes 4, while EquipPos has
		/// clothes 2 and head 3.
		/// </summary>
		Weapon = 1,   //武器
		Head = 2,     //头部
		Jewelry = 3,  //饰品
		Clothes = 4,  //护甲
	}

	//地图状态
	public enum MapState
	{
		ChangeMap = 0,  //切换地图
		EnterMap = 1,   //进入地图
		InMap = 2,      //在地图中
		ClearMap = 3,   //清理地图
	}

	//设置类型
	public enum SettingType
	{
		SettingTeanReq = 1,
		SettingBattleReq = 2,
		SettingSale = 3,
		SettingHideName = 4,
		SettingSimpleModel = 5,
		AutoLockScreen = 6,
		SettingSoundVoice = 7,
		SettingSoundEffect = 8,
		SettingChatChannel = 9,
		SettingFriendChatPlayers = 10,
		SettingPCExtentWindow = 11,
		SettingChatSystemTips = 12,
		SettingFamilyPetFeedTips = 13,
		SettingEvaluate = 14,
	}

	//任务类型
	public enum TaskType
	{
		/// <summary>
		/// Task types use large ids, 10018 to 10022 and 490074, not small indexes.
		/// </summary>
		TASK_MAIN = 10018,        //主线
		TASK_DAILY = 10019,       //日常
		TASK_ROLE_TRANS = 10020,  //角色转生
		TASK_PET_TRANS = 10021,   //宠物转生
		TASK_BRANCH = 10022,      //支线
		TASK_RUNRING = 490074,    //跑环
	}

}
