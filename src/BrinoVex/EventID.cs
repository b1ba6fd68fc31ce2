/*
 * Defines a fixed catalogue of notification events, each a shared EventID instance that holds one
 * integer code, and lets any of them broadcast itself through EventDispatcher. Game code refers to
 * the static fields, such as TCP_CONNECTED or BagList_Update, instead of raw numbers. Calling
 * gameEventNotifyAll on a field passes that instance, plus zero to four typed payload values, to
 * the matching EventDispatcher.TriggerEvent overload. Each broadcast is wrapped so that an
 * exception thrown during dispatch is logged to the Unity console and swallowed instead of
 * reaching the caller. Codes are grouped into numeric blocks by feature area, from connection
 * events at 1 and 2 up to the 14700 block.
 */
namespace BrinoVex
{
    //
    //通知事件注册
    //
    public class EventID
    {
        /// <summary>
        /// Connection events take the lowest codes, 1 and 2. Every field in this class is static
        /// readonly, so each one is built once, in declaration order, during type initialisation.
        /// After that the reference cannot be reassigned, so all code that names a field shares the
        /// same instance.
        /// </summary>
        public static readonly EventID TCP_CONNECTED = new EventID(1);
        public static readonly EventID TCP_DISCONNECT = new EventID(2);
		/// <summary>
		/// Role and login events use 50 to 54 and then 60 to 80 with no holes in that second run,
		/// which leaves 55 to 59 unused. This class never checks whether a number is already taken,
		/// so a new code for this area must be chosen by reading the whole block.
		/// </summary>
		public static readonly EventID ROLE_SELECT_MODEL = new EventID(50);
        public static readonly EventID ROLE_LOGIN_RESULT = new EventID(51);
        public static readonly EventID ROLE_ENTER_GAME = new EventID(52);
        public static readonly EventID ROLE_EXIT_GAME = new EventID(53);
        public static readonly EventID ROLE_PLAYER_DEL = new EventID(54);
        /// <summary>
        /// ROLE_CREATE_RANDNAME opens the 60s run. The blank line after it only separates the lines
        /// visually, because 61 follows directly with no skipped number.
        /// </summary>
        public static readonly EventID ROLE_CREATE_RANDNAME = new EventID(60);

        /// <summary>
        /// Codes 61 to 69 form one continuous group of role data refresh events, from role info and
        /// attributes through buffs and resources.
        /// </summary>
        public static readonly EventID ROLE_UPDATE_ROLEINFO = new EventID(61);
        public static readonly EventID ROLE_AUTO_ADD_POINT = new EventID(62);//注意不要删，可能需要A回来
        public static readonly EventID ROLE_UPDATE_ROLEATTRIS = new EventID(63);
        public static readonly EventID ROLE_UPDATE_NATUREATTRIS = new EventID(64);
        public static readonly EventID ROLE_UPDATE_SKIN_AURA = new EventID(65);
        public static readonly EventID ROLE_LOGIN_AGREEMENT = new EventID(66);
        public static readonly EventID ROLE_UPDATE_BUFFS = new EventID(67);
        public static readonly EventID ROLE_MAINCITY_UI = new EventID(68);
        public static readonly EventID ROLE_UPDATE_RESOURCE = new EventID(69);

        /// <summary>
        /// Codes 70 to 75 continue the same block for role lists, server lists and config loading.
        /// Config_Load_Progress has mixed-case naming, but its code still sits at 72 in the
        /// sequence.
        /// </summary>
        public static readonly EventID ROLE_LIST_UPDATE = new EventID(70);
        public static readonly EventID ROLE_SERVERLIST_UPDATE = new EventID(71);
        public static readonly EventID Config_Load_Progress  = new EventID(72);
        /// <summary>
        /// LOGIN_SERVERINFO, SELECT_SERVERINFO and REFRASH_SERVERINFO take 73 to 75 in that order.
        /// Their spelling is part of the field name that callers use, so renaming any of them means
        /// changing every reference to it.
        /// </summary>
        public static readonly EventID LOGIN_SERVERINFO = new EventID(73);
        public static readonly EventID SELECT_SERVERINFO = new EventID(74);
        public static readonly EventID REFRASH_SERVERINFO = new EventID(75);

        /// <summary>
        /// Codes 76 to 78 hold the practice and title events. The _Break variant comes after the
        /// title event at 78, so the numeric order here does not follow the name prefix.
        /// </summary>
        public static readonly EventID Role_PracticeUpdate = new EventID(76);
        public static readonly EventID Role_TitleUpdate = new EventID(77);
        public static readonly EventID Role_PracticeUpdate_Break = new EventID(78);

        /// <summary>
        /// Codes 79 and 80 close the role block. RedDot_Update at 99 stands alone just below the
        /// scene block that starts at 100.
        /// </summary>
        public static readonly EventID Role_Nature_Point_Strategy_Info = new EventID(79);
        public static readonly EventID Role_PointScheme = new EventID(80);
        //红点
        public static readonly EventID RedDot_Update = new EventID(99);

        //场景相关  
        public static readonly EventID SCENE_TRANSITION_BEGIN = new EventID(100);
        /// <summary>
        /// Scene events run without gaps from 100 to 115. SCENE_TRANSITION_BEGIN, ENTER and END
        /// hold 100, 101 and 102 in that order.
        /// </summary>
        public static readonly EventID SCENE_TRANSITION_ENTER = new EventID(101);
        public static readonly EventID SCENE_TRANSITION_END = new EventID(102);
        public static readonly EventID SCENE_REFRESH_THING = new EventID(103);
        /// <summary>
        /// SCENE_GAME_UPDATE_FRAME is code 104. Its name alone does not say how often it is raised,
        /// because the raising code is not in this class.
        /// </summary>
        public static readonly EventID SCENE_GAME_UPDATE_FRAME = new EventID(104);
        public static readonly EventID MAP_CHANGE_EVENT = new EventID(105);
        public static readonly EventID PLAYER_MAP_POS_CHANGE_EVENT = new EventID(106);
        /// <summary>
        /// Although it has a ROLE prefix, this code 107 lies inside the scene block 100 to 115. A
        /// search by prefix alone will not find every role-related event.
        /// </summary>
        public static readonly EventID ROLE_EXIT_RELOGIN = new EventID(107);
        public static readonly EventID SCENE_MOVE_TO_TARGET_POINT = new EventID(108);
        public static readonly EventID SCENE_ON_CLICK_MAP = new EventID(109);
        public static readonly EventID SCENE_LOOP_INFO_UPDATE = new EventID(110);

        /// <summary>
        /// Codes 111 to 115 finish the scene block with tips, NPC bars, pathfinding results, level
        /// changes and a general failure notice. NORMAL_FUNCTION_FAIL at 115 is the highest code in
        /// this group.
        /// </summary>
        public static readonly EventID SCENE_EFFECT_TIPS = new EventID(111);
        public static readonly EventID SCENE_NPC_BAR_UPDATE = new EventID(112);
        public static readonly EventID PLAYER_FIND_PATH_RESULT = new EventID(113);
        public static readonly EventID PLAYER_LEVEL_CHANGE = new EventID(114);
        public static readonly EventID NORMAL_FUNCTION_FAIL = new EventID(115);

        //背包
        //背包列表刷新
        public static readonly EventID BagList_Update = new EventID(200);
        //仓库列表
        public static readonly EventID StoreHouse_Update = new EventID(201);
        //装备物品
        public static readonly EventID EquipList_Update = new EventID(202);
        //选择物品合成
        public static readonly EventID BagComposeSelect_Update = new EventID(203);
        //物品合成刷新
        public static readonly EventID BagComposeUpdate = new EventID(204);

        //宠物装备
        public static readonly EventID PetEquipList_Update = new EventID(205);
        //选择宠物
        public static readonly EventID PetComposeSelect_Update = new EventID(206);
        //宠物交换
        public static readonly EventID PetExchangeUpdate = new EventID(207);
        //选择技能合成
        public static readonly EventID TalentSkillComposeSelect_Update = new EventID(208);
        //商城仓库列表
        public static readonly EventID WorldStoreHouse_Update = new EventID(209);

        //伙伴
        public static readonly EventID PartnerList_Update = new EventID(300);
        /// <summary>
        /// Partner events take the 300 block, but only 300 and 301 are used, so 302 and above are
        /// free for this area.
        /// </summary>
        public static readonly EventID PartnerList_Red_Update = new EventID(301);

        //锻造
        public static readonly EventID Smithing_Update = new EventID(400);
        /// <summary>
        /// The smithing and equipment block runs 400 to 403. Inheritance success at 401 sits
        /// between the general smithing refresh and the artifact identify and level-up events.
        /// </summary>
        public static readonly EventID Equip_Inheritance_Succ = new EventID(401);
        //装备鉴定
        public static readonly EventID EquipArtifactIdentify_Update = new EventID(402);
        //灵宝升级
        public static readonly EventID EquipArtifactUpLevelSucceed_Update = new EventID(403);
        

        //////////////（作坊)摆摊界面刷新
        public static readonly EventID SetUpAStall_Update = new EventID(500);
        /// <summary>
        /// Stall events use 500 and 501. The setup view comes first and the purchase view second.
        /// </summary>
        public static readonly EventID PurchaseStall_Update = new EventID(501);

        //商城
        public static readonly EventID ShopItemUpdate = new EventID(600);
        /// <summary>
        /// Shop events run 600 to 604 in a continuous sequence that starts with ShopItemUpdate at
        /// 600.
        /// </summary>
        public static readonly EventID ExchangeItemUpdate = new EventID(601);
        public static readonly EventID CollectPetItemUpdate = new EventID(602);
        public static readonly EventID CollectItemSelect = new EventID(603);
        public static readonly EventID PrivilegeShop_Update = new EventID(604);

        //运势
        public static readonly EventID LuckCardUpdate = new EventID(700);
        /// <summary>
        /// The luck card pair uses 700 and 701. The card bag refresh follows the card refresh.
        /// </summary>
        public static readonly EventID LuckCardBagUpdate = new EventID(701);

        /// <summary>
        /// Dungeon events use 800 to 807, then jump to 880 for the pet test group. Codes 808 to 879
        /// are unused, so a new dungeon event can fill that gap without leaving the 800 range.
        /// </summary>
        public static readonly EventID Dungeon_BattleInfo_Update = new EventID(800);
        public static readonly EventID Dungeon_BattleResult_Show = new EventID(801);
        public static readonly EventID Dungeon_Tower_Update = new EventID(802);
        public static readonly EventID Dungeon_TowerRank_Update = new EventID(803);
        public static readonly EventID Dungeon_BraveLand_Update = new EventID(804);
        public static readonly EventID Dungeon_BraveVote_Update = new EventID(805);
        public static readonly EventID Dungeon_PractiveCopy_Update = new EventID(806);
        public static readonly EventID Dungeon_ImpactFort_Update = new EventID(807);

        /// <summary>
        /// The pet test dungeon group holds 880 to 882 for its main, common and record views.
        /// </summary>
        public static readonly EventID Dungeon_PetTestMain_Update = new EventID(880);
        public static readonly EventID Dungeon_PetTestCommon_Update = new EventID(881);
        public static readonly EventID Dungeon_PetTestRecord_Update = new EventID(882);
        
        //匹配
        public static readonly EventID Arena_RankMacth_Update = new EventID(900);
        /// <summary>
        /// Matchmaking uses 900 to 902. The two rank match events come before the general match
        /// state at 902.
        /// </summary>
        public static readonly EventID Arena_RankMacthState_Update = new EventID(901);
        public static readonly EventID Arena_MacthState_Update = new EventID(902);

        //竞技
        public static readonly EventID Entertainment_Pk_Update = new EventID(1000);
        /// <summary>
        /// The PK entertainment pair sits at 1000 and 1001, directly after the matchmaking block.
        /// </summary>
        public static readonly EventID Entertainment_Pk_MacthState_Update = new EventID(1001);


        //新手引导
        public static readonly EventID Guide_Check = new EventID(1100);
        /// <summary>
        /// Guide events run continuously from 1100 to 1122, then skip to 1197 and 1198. The next
        /// free sequential guide code is therefore 1123, not 1199.
        /// </summary>
        public static readonly EventID Guide_Finished = new EventID(1101);
        public static readonly EventID Guide_Refresh = new EventID(1102);
        public static readonly EventID Guide_Level = new EventID(1103);
        public static readonly EventID Guide_Task = new EventID(1104);
        public static readonly EventID Guide_OpenWindow = new EventID(1105);
        public static readonly EventID Guide_ClickTarget = new EventID(1106);
        public static readonly EventID Guide_ClickScreen = new EventID(1107);
        public static readonly EventID Guide_Step_Finished = new EventID(1108);
        public static readonly EventID Guide_Close = new EventID(1109);
        public static readonly EventID Guide_Refresh_OtherWindow = new EventID(1110);
        public static readonly EventID Guide_Spine_Content = new EventID(1111);
        /// <summary>
        /// The battle-related guide events take 1112 to 1117 in a row, for entering battle, unit
        /// HP, buffs, camp, death and rounds.
        /// </summary>
        public static readonly EventID Guide_Into_Battle = new EventID(1112);
        public static readonly EventID Guide_Battle_Unit_HP = new EventID(1113);
        public static readonly EventID Guide_Battle_Unit_Buff = new EventID(1114);
        public static readonly EventID Guide_Battle_Unit_Camp = new EventID(1115);
        public static readonly EventID Guide_Battle_Unit_Death = new EventID(1116);
        public static readonly EventID Guide_Battle_Unit_Round = new EventID(1117);
        public static readonly EventID Guide_Map_Changed = new EventID(1118);
        public static readonly EventID Guide_Bag_Item_Change = new EventID(1119);
        public static readonly EventID Guide_Not_In_Battle = new EventID(1120);
        public static readonly EventID Guide_Equip = new EventID(1121);
        public static readonly EventID Guide_Map_Npc  = new EventID(1122);
        /// <summary>
        /// These two state-change events sit at the top of the 1100 range at 1197 and 1198, far
        /// from the rest of the guide codes.
        /// </summary>
        public static readonly EventID Guide_DouDin_State_Change  = new EventID(1197);
        public static readonly EventID Guide_Battle_Pause_Change  = new EventID(1198);

        //SDK
        public static readonly EventID SDK_EVENT_7k7k_Login_Result = new EventID(1203);
        /// <summary>
        /// SDK events use 1203 to 1208. Codes 1200 to 1202 are not declared, so the block starts
        /// three numbers in.
        /// </summary>
        public static readonly EventID SDK_EVENT_GROUPS_IS_READED = new EventID(1204);
        public static readonly EventID SDK_EVENT_GROUPS_CUSTOMER = new EventID(1205);
        public static readonly EventID SDK_EVENT_WEBVIEW = new EventID(1206);
        public static readonly EventID SDK_EVENT_COMMUNITY_IS_RED = new EventID(1207);
        public static readonly EventID SDK_EVENT_FACEBOOK_SHARE = new EventID(1208);

        //系统相关
        //推送ID更新
        public static readonly EventID Notice_Preview_ID_Update = new EventID(9996);
        //战斗设置
        public static readonly EventID FightingSettingUpdate = new EventID(9997);
        //屏保密码状态
        public static readonly EventID SystemSetting_PasswordLocker_Update = new EventID(9998);
        //设置项状态
        public static readonly EventID SystemSetting_Update = new EventID(9999);

        //战斗相关
        //装备技能
        public static readonly EventID UpEquipSkill = new EventID(10000);
        /// 战斗回调 开始回合
        public static readonly EventID BattleMgrCallBack = new EventID(10001);
        /// <summary>
        /// The battle block runs without gaps from 10000 to 10033. It is followed by battle
        /// recording at 10100 and 10101 and a single GM display code at 10999.
        /// </summary>
        public static readonly EventID AutoBattleSet = new EventID(10002);
        public static readonly EventID ShowBattleView = new EventID(10003);
        public static readonly EventID HideBattleView = new EventID(10004);
        //刷新战斗界面
        public static readonly EventID BattleHudInit = new EventID(10005);
        //刷新战斗界面
        public static readonly EventID BattleHudUpdate = new EventID(10006);
        //关闭战斗界面
        public static readonly EventID BattleHudClose = new EventID(10007);
        //关闭战斗指令编辑界面
        public static readonly EventID BattleCommandClose = new EventID(10008);
        //开启战斗指令编辑界面
        public static readonly EventID BattleCommandOpen = new EventID(10009);
        //刷新战斗界面
        public static readonly EventID BattleRoundRefresh = new EventID(10010);
        //战斗刷新单位选择
        public static readonly EventID BattleUnitSelectRefresh = new EventID(10011);
        // 战斗打开宠物技能面板
        public static readonly EventID BattleOpenPetSkillPanel = new EventID(10012);
        //刷新快速战斗
        public static readonly EventID QuickBattleRefresh = new EventID(10013);
        /// <summary>
        /// AutoMeetEnemy takes 10014, between the quick battle refresh and the attribute refresh
        /// events, and keeps the battle sequence unbroken.
        /// </summary>
        public static readonly EventID AutoMeetEnemy = new EventID(10014);
        //战斗开始刷新玩家自身属性
        public static readonly EventID BattleUpdatePlayerBaseAttr = new EventID(10015);
        //战斗开始刷新宠物自身属性
        public static readonly EventID BattlePetUpdateBaseAttr = new EventID(10016);
        //更新ai战斗指令小红点
        public static readonly EventID UpdateBattleCommandStatus = new EventID(10017);
        //关闭自动战斗的时候关闭小红点
        public static readonly EventID BattleCommandBtnClose = new EventID(10018);
        //战斗敌人被点击（目标选择之前的操作）
        public static readonly EventID BattleTargetSelect = new EventID(10019);
        //战斗退出
        public static readonly EventID BattleExit  = new EventID(10020);
        //战斗状态view
        public static readonly EventID BattleGlobalBuffView  = new EventID(10021);
        //战斗秒数
        public static readonly EventID BattleTimeShow  = new EventID(10022);
        //关闭宠物技能面板
        public static readonly EventID BattleClosePetSkillPanel  = new EventID(10023);
        //战斗开始前20秒确定播放回合
        public static readonly EventID BattleRoundStartPlay  = new EventID(10024);
        //战斗观战旁观者列表
        public static readonly EventID BattleWatchListUpdate  = new EventID(10025);
        //远程战斗观战旁观者列表
        public static readonly EventID RemoteBattleWatchListUpdate = new EventID(10026);
        //战斗子面板关闭
        public static readonly EventID BattleSubPanelClose = new EventID(10027);
        //战斗职业技能显示更新
        public static readonly EventID BattleJobOrderInfoUpdate = new EventID(10028);
        //播放回放战斗
        public static readonly EventID BattleRecordPlayBackRound = new EventID(10029);
        //播放回放战斗结果
        public static readonly EventID BattlePlayBackSaving = new EventID(10030);
        //战斗暂停
        public static readonly EventID BattlePause = new EventID(10031);
        //使用战斗内道具
        public static readonly EventID BattleUseBagItem = new EventID(10032);
        //战斗卡顿
        public static readonly EventID BattleLagStateUpdate = new EventID(10033);

        //战斗录像相关
        //更新战斗录像面板
        public static readonly EventID BattleRecordPanelUpdate = new EventID(10100);
        //战斗录像更新
        public static readonly EventID BattleMyRecordsUpdate = new EventID(10101);

        //GM指令全屏显示（单位（平局）报警不显示指令）
        public static readonly EventID TestGMShow = new EventID(10999);

        //宠物相关
        //背包宠物信息更新
        public static readonly EventID PetDataUpdate = new EventID(11001);
        //宠物仓库信息更新
        public static readonly EventID PetWarehouseDataUpdate = new EventID(11002);
        //宠物选择融魂
        public static readonly EventID PetMeltBackUpdate = new EventID(11003);
        //资源操作宠物，刷新
        public static readonly EventID PetRebirthOperateUpdate = new EventID(11004);
        //魔灵秘谱修改
        public static readonly EventID PetMMCultivateUpdate = new EventID(11005);
        //图集刷新
        public static readonly EventID PetAtlasCollectNumInfoUpdate = new EventID(11006);
        //图集类型详情
        public static readonly EventID PetCollectTypeInfoUpdate = new EventID(11007);
        //图集章节详情
        public static readonly EventID PetCollectLvInfoUpdate = new EventID(11008);
        //宠物放生
        public static readonly EventID PetDispatchUIUpdate = new EventID(11009);
        //宠物皮肤
        public static readonly EventID PetSkinUpdate = new EventID(11010);
        //魂魄转化，选择魂魄
        public static readonly EventID PetChangePersonalityType = new EventID(11011);
        //魂魄转化，选择宠物
        public static readonly EventID PetChangePersionalitySelectCostPets = new EventID(11012);
        //性格变更
        public static readonly EventID PetCharacterCopy = new EventID(11013);
        //资源操作
        public static readonly EventID PetRebirthOperate = new EventID(11014);  
        // 镶嵌符文
        public static readonly EventID PetRuneUse = new EventID(11015);
        // 镶嵌符文爆炸
        public static readonly EventID PetRuneUseBoom = new EventID(11016);
        //伙伴折扣信息
        public static readonly EventID FAMILY_PET_DISCOUNT_UPDATE = new EventID(11017);
        /// <summary>
        /// The FAMILY_PET events share the pet block at 11017 to 11023. The pet block as a whole
        /// runs continuously from 11001 to 11026.
        /// </summary>
        public static readonly EventID FAMILY_PET_OPT_UPDATE = new EventID(11018);
        public static readonly EventID FAMILY_PET_LIST_UPDATE = new EventID(11019);
        public static readonly EventID FAMILY_PET_INFO_UPDATE = new EventID(11020);
        public static readonly EventID FAMILY_PET_FEED_COOKIE_UPDATE = new EventID(11021);
        public static readonly EventID FAMILY_PET_FEED_RECORD = new EventID(11022);
        public static readonly EventID FAMILY_PET_RACELIST = new EventID(11023);
        //神兽特性进化
        public static readonly EventID PetTalentSkillLiftQuality_Update = new EventID(11024);
        //神兽特性升级
        public static readonly EventID PetTalentSkillUpLevel_Update = new EventID(11025);
        //神兽特质启用惩罚
        public static readonly EventID PetComprehendTalentSkill_Update = new EventID(11026);

        /// <summary>
        /// Ride info has its own sub-block at 11201, away from the main pet codes, and 11301 holds
        /// the skin aura event after it.
        /// </summary>
        public static readonly EventID PETRIDEINFO_UPDATE = new EventID(11201);

        //皮肤光环
        public static readonly EventID RED_SKIN_AURA = new EventID(11301);
        //任务
        /// 任务列表更新
        public static readonly EventID TASK_LIST_UPDATE = new EventID(12001);
        /// <summary>
        /// Task events run 12001 to 12007 continuously, including NPC question results and the
        /// gather state begin and close pair.
        /// </summary>
        public static readonly EventID TASK_MAIN_FINISH_LIST_UPDATE  = new EventID(12002);
        public static readonly EventID TASK_MAIN_TASK_FINISH = new EventID(12003);
        public static readonly EventID NPC_QUESTION_RESULT = new EventID(12004);
        public static readonly EventID NPC_QUESTION_ANSWER_RESULT = new EventID(12005);
        /// <summary>
        /// GATHER_STATE_BEGIN and GATHER_STATE_CLOSE are adjacent codes, 12006 and 12007.
        /// </summary>
        public static readonly EventID GATHER_STATE_BEGIN = new EventID(12006);
        public static readonly EventID GATHER_STATE_CLOSE = new EventID(12007);
        
        //社交 组队
        public static readonly EventID TEAM_MEMBER_INFO_UPDATE = new EventID(12201);
        /// <summary>
        /// Team events hold 12201 to 12207 with no gaps.
        /// </summary>
        public static readonly EventID TEAM_MEMBER_HP_MP_UPDATE = new EventID(12202);
        public static readonly EventID TEAM_APPLY = new EventID(12203);
        public static readonly EventID TEAM_LIST = new EventID(12204);
        public static readonly EventID TEAM_INVITE_LIST = new EventID(12205);
        public static readonly EventID TEAM_INVITE_JOIN = new EventID(12206);
        public static readonly EventID TEAM_RECALL = new EventID(12207);

        //社交 好友
        public static readonly EventID FRIEND_INFO_LIST = new EventID(12401);
        /// <summary>
        /// Friend events use 12401 to 12405, starting with the info list and ending with the info
        /// card.
        /// </summary>
        public static readonly EventID FRIEND_APPLY_LIST = new EventID(12402);
        public static readonly EventID FRIEND_BLACK_LIST = new EventID(12403);
        public static readonly EventID FRIEND_SEARCH_INFO = new EventID(12404);
        public static readonly EventID FRIEND_INFO_CARD = new EventID(12405);

        //social 聊天
        public static readonly EventID CHAT_SHOW_BUBBLE = new EventID(12501);
        /// <summary>
        /// Chat content events run 12501 to 12507. Email and the rest of the chat window events
        /// continue from 12551.
        /// </summary>
        public static readonly EventID CHAT_UPDATE_COMMON_CONTENT = new EventID(12502);
        public static readonly EventID CHAT_UPDATE_FRIEND_CONTENT = new EventID(12503);
        public static readonly EventID CHAT_CONTENT_INPUT = new EventID(12504);
        public static readonly EventID CHAT_SEND_MSG = new EventID(12505);
        public static readonly EventID CHAT_SEND_LINK_MSG = new EventID(12506);
        public static readonly EventID CHAT_Set_INPUT = new EventID(12507);

        //邮箱
        public static readonly EventID EMAIL_LIST_UPDATE = new EventID(12551);
        /// <summary>
        /// CHAT_CUSTOMERSERVICE_LIST_UPDATE takes 12552, directly after the email list at 12551.
        /// The block continues to 12556 for chat filter, window status, settings and hiding.
        /// </summary>
        public static readonly EventID CHAT_CUSTOMERSERVICE_LIST_UPDATE = new EventID(12552);
        //聊天状态改变
        public static readonly EventID CHAT_FLITER_CHANGE = new EventID(12553);
        //聊天窗口状态
        public static readonly EventID CHAT_WINDOW_STATUS = new EventID(12554);
        //打开聊天设置
        public static readonly EventID CHAT_OPEN_SETTING = new EventID(12555);
        //关闭聊天窗口
        public static readonly EventID CHAT_HIDE_MAIN_UI = new EventID(12556);

        //活动
        public static readonly EventID ACTIVITY_ANSWER_RESULT = new EventID(12601);
        /// <summary>
        /// Activity codes start at 12601 but are not declared in ascending order further down, so
        /// the last line of the block is not the highest code in use.
        /// </summary>
        public static readonly EventID ACTIVITY_MONTHLYCARD_RESULT = new EventID(12602);
        public static readonly EventID ACTIVITY_LUCKYCASH_RESULT = new EventID(12603);
        public static readonly EventID ACTIVITY_LUCKYCASH_REWARD  = new EventID(12604);
        public static readonly EventID ACTIVITY_DAILYACTIVITIES_UPDATE  = new EventID(12605);
        public static readonly EventID ACTIVITY_DAILYCHECKIN_UPDATE  = new EventID(12606);
        public static readonly EventID ACTIVITY_WEEKROW_UPDATE = new EventID(12607);
        public static readonly EventID ACTIVITY_COMMON_UPDATE = new EventID(12608);
        public static readonly EventID ACTIVITY_COMMON_DEL = new EventID(12609);
        public static readonly EventID ACTIVITY_COMMON_NEW = new EventID(12610);
        public static readonly EventID ACTIVITY_VIP_UPDATE = new EventID(12611);
        public static readonly EventID ACTIVITY_ANSWER_TIME = new EventID(12612);
        public static readonly EventID ACTIVITY_SELECT_GIFT_UPDATE = new EventID(12613);
        /// <summary>
        /// The lucky lottery trio sits at 12615 to 12617. Code 12614 is declared later among the
        /// recommend-code events.
        /// </summary>
        public static readonly EventID ACTIVITY_LUCKLOTTERY_UPDATE = new EventID(12615);
        public static readonly EventID ACTIVITY_LUCKLOTTERYBUYINFO_UPDATE = new EventID(12616);
        public static readonly EventID ACTIVITY_CHECKLUCKLOTTERYBUY_UPDATE = new EventID(12617);
        public static readonly EventID ACTIVITY_SEVENDAY_UPDATE = new EventID(12618);
        /// <summary>
        /// ACTIVITY_SEVENDAY_NEW_UPDATE is 12630 although it follows 12618. The sequence then
        /// resumes at 12619 on the next line.
        /// </summary>
        public static readonly EventID ACTIVITY_SEVENDAY_NEW_UPDATE = new EventID(12630);
        
        public static readonly EventID ACTIVITY_SEVENDAYOPEN_UPDATE = new EventID(12619);
        public static readonly EventID ACTIVITY_CHIEFUI_UPDATE = new EventID(12620);
        public static readonly EventID ACTIVITY_CHIEFMYINFO_UPDATE = new EventID(12621);
        public static readonly EventID ACTIVITY_CHIEFCOOL_UPDATE = new EventID(12622);
        public static readonly EventID ACTIVITY_RANK_UPDATE = new EventID(12623);
        public static readonly EventID ACTIVITY_CHIEFRACESCHEDULEINFO_UPDATE = new EventID(12624);
        public static readonly EventID ACTIVITY_CHEIFMATCHINFO_UPDATE = new EventID(12625);
        /// <summary>
        /// ACTIVITY_RECOMMENDCODE_UPDATE is 12614 and ACTIVITY_GETRECOMMENDCODE_UPDATE is 12631, so
        /// both fall outside the numbers of their neighbours. Code 12626 is not declared anywhere
        /// in this block.
        /// </summary>
        public static readonly EventID ACTIVITY_RECOMMENDCODE_UPDATE = new EventID(12614);
        public static readonly EventID ACTIVITY_GETRECOMMENDCODE_UPDATE = new EventID(12631);
        
        public static readonly EventID ACTIVITY_RECOMMENDCODEALLINFO_UPDATE = new EventID(12627);
        public static readonly EventID ACTIVITY_SETRECOMMENDCODECODE_UPDATE = new EventID(12628);
        public static readonly EventID ACTIVITY_GETRECOMMENDCODEALLREWARD_UPDATE = new EventID(12629);

        /// <summary>
        /// A second activity run starts at 12700 and goes to 12714, then resumes at 12720. Codes
        /// 12715 to 12719 are unused.
        /// </summary>
        public static readonly EventID ACTIVITY_ROLEEINFOINMAP_UPDATE = new EventID(12700);
        public static readonly EventID ACTIVITY_MAPINFO_UPDATE = new EventID(12701);
        public static readonly EventID ACTIVITY_MAPALLINFO_UPDATE = new EventID(12702);
        public static readonly EventID ACTIVITY_OCCINFO_UPDATE = new EventID(12703);
        public static readonly EventID ACTIVITY_FOLLOWPEOPLE_UPDATE = new EventID(12704);
        public static readonly EventID ACTIVITY_CHIEFMAINUI_UPDATE = new EventID(12705);
        public static readonly EventID ACTIVITY_CHIEFBUYBUFFUI_UPDATE = new EventID(12706);
        public static readonly EventID ACTIVITY_CHIEFBATTLECOOL_UPDATE = new EventID(12707);
        public static readonly EventID ACTIVITY_CHIEFLEADERCHAT_UPDATE = new EventID(12708);
        public static readonly EventID ACTIVITY_CHIEFLECHECKMOVE_UPDATE = new EventID(12709);
        
        public static readonly EventID ACTIVITY_TRIBERESOURCE_UPDATE = new EventID(12710);
        public static readonly EventID ACTIVITY_TRIBEMAPTARGETAUTOMOVE_UPDATE = new EventID(12711);
        public static readonly EventID ACTIVITY_TRIBERANK_UPDATE = new EventID(12712);
        public static readonly EventID ACTIVITY_DONATERANK_UPDATE = new EventID(12713);
        public static readonly EventID ACTIVITY_TRIBEPLAYERRECORD_UPDATE = new EventID(12714);
        /// <summary>
        /// ACTIVITY_SEASONWARMAKESTASK_UPDATE at 12720 starts the resumed activity run after the
        /// gap.
        /// </summary>
        public static readonly EventID ACTIVITY_SEASONWARMAKESTASK_UPDATE = new EventID(12720);
        public static readonly EventID ACTIVITY_PRACTICEPETINFO_UPDATE = new EventID(12721);

        public static readonly EventID ACTIVITY_FULLWARINFO_UPDATE = new EventID(12722);
        public static readonly EventID ACTIVITY_LOTTERY_UPDATE = new EventID(12723);

        //翻牌领取福利
        public static readonly EventID ACTIVITY_LUCKBAG_UPDATE = new EventID(12724);
        public static readonly EventID ACTIVITY_ANNIVERSARYREACLL_UPDATE = new EventID(12725);
        public static readonly EventID ACTIVITY_ANNIVERSARYREACLLREWARDTIPS_UPDATE = new EventID(12726);
        public static readonly EventID ACTIVITY_ANNIVERSARYREACLLTASK_UPDATE = new EventID(12727);
        public static readonly EventID ACTIVITY_MONTHCARD_UPDATE = new EventID(12728);

        public static readonly EventID ACTIVITY_SELECT_Prayer_UPDATE = new EventID(12729);
        public static readonly EventID ACTIVITY_Prayer_UPDATE = new EventID(12730);
        public static readonly EventID ACTIVITY_CHRONICLE_UPDATE = new EventID(12731);
        public static readonly EventID ACTIVITY_SECRETGUARANTEE_UPDATE = new EventID(12732);
        public static readonly EventID ACTIVITY_AUTODIGTREASURE_UPDATE = new EventID(12733);

        public static readonly EventID ACTIVITY_JUNE_LOTTERY_UPDATE = new EventID(12734);
        public static readonly EventID ACTIVITY_AncientBenediction_UPDATE = new EventID(12735);
        public static readonly EventID ACTIVITY_AncientBenediction_Record_UPDATE = new EventID(12736);
        public static readonly EventID ACTIVITY_GEMDRAWDRAW_UPDATE = new EventID(12737);

        public static readonly EventID ACTIVITY_GEMSHOPWINDOW_UPDATE = new EventID(12738);
        public static readonly EventID COLLECTIONSHOP_RANSOM_UPDATE = new EventID(12739);
        public static readonly EventID ACTIVITY_QIXITASK_UPDATE = new EventID(12740);
        public static readonly EventID ACTIVITY_QIXISHOP_UPDATE = new EventID(12741);
        public static readonly EventID ACTIVITY_BUYBOXGET_UPDATE = new EventID(12742);

        public static readonly EventID ACTIVITY_PANNICBUYINGSHOP_UPDATE = new EventID(12743);
        public static readonly EventID ACTIVITY_GUOQINGTASK_UPDATE = new EventID(12744);
        public static readonly EventID ACTIVITY_GUOQINGSHOP_UPDATE = new EventID(12745);
        public static readonly EventID ACTIVITY_GUOQINGBUYBOXGET_UPDATE = new EventID(12746);
        public static readonly EventID ACTIVITY_COMPOUNTMANIAN_UPDATE = new EventID(12747);

        public static readonly EventID ACTIVITY_COMPOUNTMANIANSUCCEED_UPDATE = new EventID(12748);
        public static readonly EventID ACTIVITY_GUOQINGGROUPMOVE_UPDATE = new EventID(12749); 
        public static readonly EventID ACTIVITY_GUOQINGNOTICE_UPDATE = new EventID(12750);
        public static readonly EventID ACTIVITY_GUOQINCLOSEGNOTICE_UPDATE = new EventID(12751);
        public static readonly EventID ACTIVITY_GUOQIN_ENTERPARADE = new EventID(12752);
        public static readonly EventID ACTIVITY_GUOQIN_PARADEINFO = new EventID(12753);
        public static readonly EventID ACTIVITY_GUOQIN_PARADE_NATIONALROBOT = new EventID(12754);
        public static readonly EventID ACTIVITY_GUOQIN_PARADETIME = new EventID(12755);
        public static readonly EventID ACTIVITY_BeginnerTaskActivity_UPDATE = new EventID(12756);

        public static readonly EventID ACTIVITY_JUNE_LOTTERY_WORLDBOSS_UPDATE = new EventID(12757);
        public static readonly EventID ACTIVITY_JUNE_LOTTERY_WORLDBOSS_LIMIT_UPDATE = new EventID(12758);

        public static readonly EventID ACTIVITY_CARNIVAL_LOTTERY_UPDATE = new EventID(12759);

        public static readonly EventID ACTIVITY_LUCKLOTTERY_PIG_UPDATE = new EventID(12760);
        public static readonly EventID ACTIVITY_LUCKLOTTERYBUYINFO_PIG_UPDATE = new EventID(12761);
        public static readonly EventID ACTIVITY_CHECKLUCKLOTTERYBUY_PIG_UPDATE = new EventID(12762);

        public static readonly EventID ACTIVITY_TIKTOK_REWARDSTATE = new EventID(12763);
        public static readonly EventID ACTIVITY_TIKTOK_OPENCLOUDWINDOW = new EventID(12764);
        public static readonly EventID ACTIVITY_SOCIAL_SHARED_UPDATE = new EventID(12765);
        public static readonly EventID ACTIVITY_MECHANICALBONUS_INFO_UPDATE = new EventID(12766);
        /// <summary>
        /// After 12766 the numbering skips 12767 and 12768. ACTIVITY_TRIGGERWINDOW_UPDATE and
        /// ACTIVITY_LOTTERYNew_UPDATE take 12769 and 12770, the highest activity codes.
        /// </summary>
        public static readonly EventID ACTIVITY_TRIGGERWINDOW_UPDATE = new EventID(12769);
        public static readonly EventID ACTIVITY_LOTTERYNew_UPDATE = new EventID(12770);

        /// <summary>
        /// Rank events use 12901 to 12903, and the treasure court group follows at 13201 to 13204.
        /// </summary>
        public static readonly EventID RANK_PET_UPDATE = new EventID(12901);
        public static readonly EventID RANK_UPDATE = new EventID(12902);
        public static readonly EventID RANK_FamilyBATTLE_UPDATE = new EventID(12903);

        public static readonly EventID TREASUREVIEW_UPDATE = new EventID(13201);
        public static readonly EventID TREASURECOURTSELL_UPDATE = new EventID(13202);
        public static readonly EventID TREASURECOURTMINECOLLECT_UPDATE = new EventID(13203);
        public static readonly EventID TREASURECOURTMINEORDERGOODS_UPDATE = new EventID(13204);

        /// <summary>
        /// Family events use 13501 to 13508 for membership, check-in, shop and war. They then jump
        /// to 13550 for the boss and auction groups.
        /// </summary>
        public static readonly EventID Family_Update = new EventID(13501);
        public static readonly EventID Family_ApplyJoinList_Update = new EventID(13502);
        public static readonly EventID Family_FamilyEventList_Update = new EventID(13503);
        public static readonly EventID Family_FamilyCheckIn_Update = new EventID(13504);
        public static readonly EventID Family_FamilyShopItemList_Update = new EventID(13505);
        public static readonly EventID Family_WarSignUpInfo_Update = new EventID(13506);
        public static readonly EventID Family_WarFightInfo_Update = new EventID(13507);
        public static readonly EventID Family_ManorOccupy_Update = new EventID(13508);

        
        /// <summary>
        /// Family boss and auction codes run continuously from 13550 to 13565, including the guard
        /// events at the end.
        /// </summary>
        public static readonly EventID Family_Boss_Update    = new EventID(13550);
        public static readonly EventID Family_BossBUFF_Update    = new EventID(13551);
        public static readonly EventID Family_Auction_Update    = new EventID(13552);
        public static readonly EventID Family_MyAuction_Update    = new EventID(13553);
        public static readonly EventID Family_BossState_Update    = new EventID(13554);
        public static readonly EventID Family_AuctionState_Update    = new EventID(13555);

        public static readonly EventID FamilyBoss_AwardsAllocation_Update    = new EventID(13556);
        public static readonly EventID FamilyBoss_AwardsBidding_Update    = new EventID(13557);
        public static readonly EventID FamilyBoss_AwardsAuction_Update    = new EventID(13558);
        public static readonly EventID FamilyBoss_TeamAck_Update    = new EventID(13559);
        public static readonly EventID FamilyBoss_Talk_Update    = new EventID(13560);

        public static readonly EventID FamilyBoss_AuctionPrice_Update    = new EventID(13561);
        public static readonly EventID FamilyBoss_AuctionState_Update    = new EventID(13562);
        
        public static readonly EventID FamilyGuard_Break_Update    = new EventID(13563);
        public static readonly EventID FamilyGuard_Comprehend_Update    = new EventID(13564);
        public static readonly EventID FamilyGuard_Complement_Update    = new EventID(13565);
        /// <summary>
        /// Trade events take 13801 and 13802. They are declared straight after the family guard
        /// lines without a blank separator.
        /// </summary>
        public static readonly EventID TRADE_INFO_UPDATE = new EventID(13801);
        public static readonly EventID TRADE_CLOSE = new EventID(13802);

        /// <summary>
        /// Quarterly events use 13901 to 13906. Gold cup events start at 13910, which leaves 13907
        /// to 13909 free.
        /// </summary>
        public static readonly EventID Quarterly_MyRecord_Update = new EventID(13901);
        public static readonly EventID Quarterly_Schedule_Update = new EventID(13902);
        public static readonly EventID Quarterly_Champoin_Update = new EventID(13903);
        public static readonly EventID Quarterly_Integral_Update = new EventID(13904);
        public static readonly EventID Quarterly_Match_Update = new EventID(13905);

        public static readonly EventID Quarterly_SchedulePandect_Update = new EventID(13906);

        /// <summary>
        /// Gold cup events run 13910 to 13917. Each of the five names shared with the quarterly
        /// group sits at the quarterly code plus 9, for example MyRecord at 13901 and 13910.
        /// </summary>
        public static readonly EventID GoldCup_MyRecord_Update = new EventID(13910);
        public static readonly EventID GoldCup_Schedule_Update = new EventID(13911);
        public static readonly EventID GoldCup_Champoin_Update = new EventID(13912);
        public static readonly EventID GoldCup_Integral_Update = new EventID(13913);
        public static readonly EventID GoldCup_Match_Update = new EventID(13914);

        public static readonly EventID GoldCup_SchedulePandect_Update = new EventID(13915);

        public static readonly EventID GoldCup_TeamAgreetips_Update = new EventID(13916);
        public static readonly EventID GoldCup_Vote_Update = new EventID(13917);

        /// <summary>
        /// Codes 14001 and 14002 hold the dragon and boss info events, and the brawl PK group
        /// follows at 14011 to 14015.
        /// </summary>
        public static readonly EventID AckDragonInfo_Update = new EventID(14001);
        public static readonly EventID AckOnePieceBossInfo_Update = new EventID(14002);

        public static readonly EventID BRAWLPKINFO_UPDATE = new EventID(14011);
        public static readonly EventID BRAWLPKREPORT_UPDATE = new EventID(14012);
        public static readonly EventID BRAWLPKBATTLERESULT_UPDATE = new EventID(14013);
        public static readonly EventID BRAWLPKMATCHINFO_UPDATE = new EventID(14014);
        public static readonly EventID BRAWLPKPOINTINFO_UPDATE = new EventID(14015);

        public static readonly EventID MERCHANT_DEFAULT_SHOP_UPDATE    = new EventID(14051);
        public static readonly EventID MERCHANT_SHOP_NOTICE_UPDATE = new EventID(14051);

        /// <summary>
        /// The SOULWAR and SOUL events run continuously from 14080 to 14089 across both visual
        /// groups.
        /// </summary>
        public static readonly EventID SOULWARPAge_Update    = new EventID(14080);
        public static readonly EventID SOULWARSelect_Update    = new EventID(14081);
        public static readonly EventID SOULWARPropList_Update    = new EventID(14082);
        public static readonly EventID SOULWARPetList_Update    = new EventID(14083);

        public static readonly EventID SOULWARReport_Update    = new EventID(14084);
        public static readonly EventID SOULWARBattleProp_Update    = new EventID(14085);
        public static readonly EventID SOULMATCHSTATE_Update    = new EventID(14086);
        public static readonly EventID SOULPETHP_UPDATE = new EventID(14087);
        public static readonly EventID SOULBATTLEPET_UPDATE = new EventID(14088);
        public static readonly EventID SOULWARBATTLESTART_UPDATE = new EventID(14089);

        /// <summary>
        /// Auction events take 14200 to 14203. The plan, vote and found-item groups follow at 14301
        /// to 14303 and 14401 to 14402.
        /// </summary>
        public static readonly EventID Auction_GoodsList = new EventID(14200);
        public static readonly EventID Auction_TradeRecords = new EventID(14201);
        public static readonly EventID Auction_ReviewList = new EventID(14202);
        public static readonly EventID Auction_SearchPlayer = new EventID(14203);

        public static readonly EventID Plan_Change_Name_Res = new EventID(14301);
        public static readonly EventID Notice_Vote_Update = new EventID(14302);
        public static readonly EventID Notice_Vote_Result = new EventID(14303);

        public static readonly EventID Found_Item_Update = new EventID(14401);
        public static readonly EventID Unbind_Item_Succ = new EventID(14402);

        /// <summary>
        /// World boss and monster events open the 14700 block. Codes 14702 to 14705 are unused.
        /// </summary>
        public static readonly EventID WorldBoss_Update = new EventID(14700);
        public static readonly EventID WorldMonster_Update = new EventID(14701);

        public static readonly EventID WorldBoss_BrutalInfo_Update = new EventID(14706);

        /// <summary>
        /// From here the 14700 block is not declared in order: 14709 and 14710 come before 14707,
        /// 14708, 14711 and 14712. The highest code used anywhere in this class is 14712.
        /// </summary>
        public static readonly EventID UpdateFirstChargeState = new EventID(14709);
        public static readonly EventID AllRewardsClaimed = new EventID(14710);

        public static readonly EventID PetSkinModelUpdate = new EventID(14707);
		public static readonly EventID SettingAuto = new EventID(14708);
		public static readonly EventID ResAckLimitGift = new EventID(14711);
        public static readonly EventID OpenOrCloseEntrance = new EventID(14712);
        //*********内部处理系统消息*******
        public EventID(int _type)
        {
            // Stores the code unchanged. Any int is accepted, including zero or a negative number,
            // and no uniqueness check runs. The constructor is public, so code outside the class
            // can create further instances. The class overrides neither Equals nor GetHashCode, so
            // under default equality such an instance never equals one of the static fields, even
            // when their numbers match.
            eventType = _type;
        }
        /// <summary>
        /// Written only in the constructor and read only through EventType. It is not declared
        /// readonly, so the value stays fixed only because no other member of this class assigns
        /// it.
        /// </summary>
        private int eventType;

        public int EventType
        {
            // Returns the number given at construction, for example 2 for TCP_DISCONNECT or 10020
            // for BattleExit.
            get { return eventType; }
        }

        /// <summary>
        /// 广播一个信息（只有事件类型而已）
        /// </summary>
        public void gameEventNotifyAll()
        {
            // The try covers the whole dispatch call, so an exception coming out of
            // EventDispatcher.TriggerEvent is stopped here instead of unwinding into the code that
            // raised the event. The caller gets no signal that dispatch failed.
            try
            {
                // Passes this instance itself as the event argument and no payload, which selects
                // the parameterless TriggerEvent overload.
                EventDispatcher.TriggerEvent(this);
            }
            catch (System.Exception ex)
            {
                // LogException writes the exception and its stack trace to the Unity log. The
                // method then returns normally, so code after the broadcast in the caller still
                // runs.
                UnityEngine.Debug.LogException(ex);
            }
        }

        /// <summary>
        ///广播一个信息并且携带数据
        /// </summary>
        public void gameEventNotifyAll<T>(T t)
        {
            // Same guard as the parameterless form. The payload t is forwarded as is, and nothing
            // here checks it for null.
            try
            {
                // T is passed explicitly, and C# infers it from the caller's compile-time type.
                // Passing a Derived object held in a Base variable therefore calls
                // TriggerEvent<Base>, not TriggerEvent<Derived>.
                EventDispatcher.TriggerEvent<T>(this, t);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Two-payload form. t and u are forwarded in this order as TriggerEvent&lt;T, TU&gt;, so
        /// swapping the arguments at a call site changes which generic instantiation is called.
        /// </summary>
        public void gameEventNotifyAll<T, TU>(T t, TU u)
        {
            try
            {
                // The explicit type arguments keep the pair's static types, the same as in the
                // single-payload overload.
                EventDispatcher.TriggerEvent<T, TU>(this, t, u);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Three-payload form with the same structure. The overloads differ only in how many typed
        /// values they forward, from zero up to four.
        /// </summary>
        public void gameEventNotifyAll<T, TU, TV>(T t, TU u, TV v)
        {
            try
            {
                // Forwards t, u and v unchanged and in order, together with this instance.
                EventDispatcher.TriggerEvent<T, TU, TV>(this, t, u, v);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Four values is the widest form this class offers. There is no overload here for a
        /// broadcast with more separate payload values.
        /// </summary>
        public void gameEventNotifyAll<T, TU, TV, TW>(T t, TU u, TV v, TW w)
        {
            try
            {
                // Forwards all four values in order, with their type arguments given explicitly.
                EventDispatcher.TriggerEvent<T, TU, TV, TW>(this, t, u, v, w);
            }
            catch (System.Exception ex)
            {
                // As in every overload, the exception is logged and not rethrown, so a failing
                // dispatch never reaches the code that raised the event.
                UnityEngine.Debug.LogException(ex);
            }
        }
    }
}
