/*
 * Drives the main-city HUD window. It builds sub-views for role info, tasks, chat, hang-up and
 * chief status. It numbers every button in five lists so one switch in onBtnClickEvent routes all
 * their clicks. It keeps visibility, red dots and countdowns in step with game events. Init wires
 * widgets once, AddListener and RemoveListener pair the event handlers, and Show and Close start
 * and stop the stage handlers and the status timer. Battle enter and exit events flip curUIState,
 * after which RefreshView works out again which panels show. OnIosJudge runs after most visibility
 * changes so that its platform hides win. Three independent FixedTimers run here: a 5-second
 * status clock, a 1-second activity countdown that stops itself once nothing is counting, and a
 * 1-second family boss countdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_MainCity;
using UniRx;
using UnityEngine;
using Zero;
using BrinoVex;
using ILGame;
using Random = System.Random;

public class MainCityNewWindow : UIBaseViewMode
{
    /// <summary>
    /// Normal is the default value of _curUIState, so the first assignment of Normal in Show does
    /// not run the setter's body. Only enterBattleNotice and exitBattleNotice switch between the
    /// two states.
    /// </summary>
    private enum MainUIState
    {
        Normal,
        EnterBattle,
    }

    private UI_MainCityNewWindow window;

    public override string name => "MainCityNewWindow";

    public override string Package => "UI_MainCity";

    /// <summary>
    /// Builds a new list on every read, so a caller that adds to the result does not change what
    /// later reads return. These packages are needed in addition to Package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            list.Add("UI_Spine");
            return list;
        }
    }

    MainUIState _curUIState;

    /// <summary>
    /// The setter does work only on a real change. Entering battle forces the chat box to the large
    /// height (1) and returning to Normal resets it to 0. It then pushes that height to the arrow
    /// controller and the chat panel. Because Show and RefreshView also call refreshArray and
    /// refreshChatHeight, a setter that skips its body still leaves the chat in a consistent state.
    /// </summary>
    private MainUIState curUIState
    {
        get { return _curUIState; }
        set
        {
            if (_curUIState != value)
            {
                _curUIState = value;
                currentChatHeight = _curUIState == MainUIState.EnterBattle ? 1 : 0;
                refreshArray();
                refreshChatHeight();
            }
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Forever;

    /// <summary>
    /// The sub-views are created in initView and each one forwards its own AddListener and
    /// RemoveListener. Handlers reach them through ?. because Close can run their RemoveListener
    /// calls after OnDestroy has set roleInfoCom to null.
    /// </summary>
    private UIRoleInfoComNew roleInfoCom;
    private ILGame.TaskAndTeamViewNew taskAndTeamView;
    private HangUpView m_hangUpView;
    private MainChatViewNew mMainChatView;
    private EmiratesSupremacyView emiratesSupremacyView;

    private UI_ButtonMainCityCommon quarterlyBattleButton;
    public override EUILayer UILayer => EUILayer.Buttom;
    public override int sortOrder => base.sortOrder;

    /// <summary>
    /// Holds the open or closed flag of each collapsible button group. initAni fixes the keys to
    /// four types. getBtnListState indexes the dictionary directly, so it fails if it runs before
    /// Init.
    /// </summary>
    private Dictionary<MainViewBtnNewType, bool> btnsStateDic = new Dictionary<MainViewBtnNewType, bool>();

    /// <summary>
    /// Set by showListBtnNewType and consumed by the next stage click, so the stage click handler
    /// skips exactly one click after a group toggles.
    /// </summary>
    private bool mShow;
    /// <summary>
    /// Counts seconds in steps of 5 for updateSystemInfo, which decides from this counter when to
    /// poll the SDK and when to send a heartbeat.
    /// </summary>
    private int mCountTimes = 0;

    /// <summary>
    /// Maps an activity type to the button that shows it. InitListBtns fills the map from button
    /// ids. Some buttons sit under two types, so UpdateActivityBtns visits them twice and reaches
    /// the same result both times. Indexing the map for a type that was never registered throws.
    /// </summary>
    private Dictionary<ActivityType, UI_ButtonMainCityCommon> m_activityBtnCtrlList =
        new Dictionary<ActivityType, UI_ButtonMainCityCommon>();

    /// <summary>
    /// Keeps the latest boss info from updateView. The one-second boss tick reads its
    /// EnableLaunchAuction flag to pick which countdown to decrement.
    /// </summary>
    private ProtoVO.PBFamilyEliteMonsterInfo monsterPanelData;

    /// <summary>
    /// The calls must run in this order. window has to be fetched first because every later call
    /// reads it. initView builds the lists that InitBtns and OnIosJudge touch. initAni fills
    /// btnsStateDic before any stage click can query it. The partner request at the end is sent
    /// while waitingPartner is false, so its reply does not open the partner window.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_MainCityNewWindow>();
		Singleton<WindowManager>.Instance.InitEmojis();
        initTestBtn();
        initView();
        initAni();
        initReqGameInfo();
        InitBtns();
        ProxyMgr.Ins.partnerProxy.ReqPartner();
    }

    /// <summary>
    /// Starts with the system switch on and the activity switch off. It then runs both switch
    /// handlers directly so that the lists match the selected states before any click: the main
    /// lists show and the activity list is hidden.
    /// </summary>
    void InitBtns()
    {
        window.m_tribeClick.onClick.Add(CheckCanTeribeMove);
        window.m_webviewMask.touchable = false;

        window.m_btn_swicth1.onClick.Add(OnSwitch1BtnClick);
        window.m_btn_swicth2.onClick.Add(OnSwitch2BtnClick);

        window.m_btn_swicth1.selected = true;
        window.m_btn_swicth2.selected = false;
        OnSwitch1BtnClick();
        OnSwitch2BtnClick();
    }

    /// <summary>
    /// Shows or hides every child of the first main list except sysBackpackButton, which this
    /// switch never touches. The second main list follows the same state. OnIosJudge runs last
    /// because setting visible here can re-show buttons that the platform checks must keep hidden.
    /// </summary>
    void OnSwitch1BtnClick()
    {
        var visible = window.m_btn_swicth1.selected;
        var list = window.m_list_mainBtns1.GetChildren();
        foreach (var child in list)
        {
            if (child.name != "sysBackpackButton")
                child.visible = visible;
        }

        window.m_list_mainBtns2.visible = visible;
        
        OnIosJudge();
    }

    void OnSwitch2BtnClick()
    {
        var visible = window.m_btn_swicth2.selected;
        window.m_list_activityBtns.visible = visible;
    }


    /// <summary>
    /// Click handler on the tribe overlay. It only shows a language tip, and only when the team
    /// model allows a tribe move.
    /// </summary>
    void CheckCanTeribeMove()
    {
        if (TeamModel.Ins.isCanTeribeMove)
        {
            TipsMgr.Ins.ShowLanguageTips(752061);
        }
    }

    /// <summary>
    /// Event overload fed a seconds value. The overlay takes touches only while the chief fight
    /// info window exists and is open and sec is positive. If that window exists but is closed,
    /// touches are disabled. If the window has never been created, the overlay is left unchanged.
    /// </summary>
    void CheckCanTeribeMove(int sec)
    {
        UIWindowBase ChiefFightMainInfoWindow = Singleton<WindowManager>.Instance.GetWindow<ChiefFightMainInfoWindow>();
        if (ChiefFightMainInfoWindow != null)
        {
            if (ChiefFightMainInfoWindow.isOpen)
            {
                window.m_tribeClick.touchable = sec > 0;
            }
            else
            {
                window.m_tribeClick.touchable = false;
            }
        }
    }
	
	/// <summary>
	/// Every registration here has a matching removal in RemoveListener with the same type
	/// arguments and handler. Keep new events paired, or a handler can fire on a closed window. Two
	/// events share UpdatePetInfo and two share battleCommandEnd.
	/// </summary>
	public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.AddEventListener(EventID.HideBattleView, exitBattleNotice);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, onUpdatePlayerInfoBack);
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetInfo);
        
        m_hangUpView?.AddListener();

        EventDispatcher.AddEventListener(EventID.TASK_LIST_UPDATE, UpdateTaskList);
        EventDispatcher.AddEventListener(EventID.PLAYER_LEVEL_CHANGE, UpdateTaskList);
        EventDispatcher.AddEventListener(EventID.BattleCommandOpen, battleCommandStart);
        EventDispatcher.AddEventListener<int>(EventID.BattleCommandClose, battleCommandEnd);
        EventDispatcher.AddEventListener<bool>(EventID.AutoBattleSet, autoBattleEvent);
        EventDispatcher.AddEventListener(EventID.AutoMeetEnemy, autoMeetEnemyEvent);
        EventDispatcher.AddEventListener(EventID.BattleUpdatePlayerBaseAttr, UpdateBattleHpMp);
        EventDispatcher.AddEventListener(EventID.BattlePetUpdateBaseAttr, UpdatePetInfo);
        EventDispatcher.AddEventListener(EventID.UpdateBattleCommandStatus, setCacelBattleCmdBtnStatus);
        EventDispatcher.AddEventListener<int>(EventID.BattleCommandBtnClose, battleCommandEnd);

        EventDispatcher.AddEventListener<int>(EventID.CHAT_WINDOW_STATUS, HideChatInfo);
        
        taskAndTeamView?.AddListener();
        mMainChatView?.AddListener();
        emiratesSupremacyView?.AddListener();

        roleInfoCom?.AddListener();

        EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, UpdateMapName);
        EventDispatcher.AddEventListener(EventID.PLAYER_MAP_POS_CHANGE_EVENT, UpdateMapPos);
        EventDispatcher.AddEventListener(EventID.FRIEND_INFO_CARD, openPlayerInfoCard);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_BUFFS, UpdateRoleInfo);

        EventDispatcher.AddEventListener<MainCityUpdateUIEventType>(EventID.ROLE_MAINCITY_UI,
            MainCityUpdateUIEvent);
        EventDispatcher.AddEventListener<int, int, int>(EventID.SCENE_MOVE_TO_TARGET_POINT,
            MapTargetPointEvent);

        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshRedPoint);
        EventDispatcher.AddEventListener(EventID.Notice_Preview_ID_Update, refreshFunctionPreviewRed);
        
        EventDispatcher.AddEventListener<EffectTipsData>(EventID.SCENE_EFFECT_TIPS, refreshEffectTips);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_COMMON_NEW, UpdateNewActivity);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_ANSWER_TIME, UpdateActivityBtns);
        EventDispatcher.AddEventListener<ProtoVO.AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update, judgeQuarterlyGameBattle);
        EventDispatcher.AddEventListener<int>(EventID.TestGMShow, showGm);

        EventDispatcher.AddEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCamp);
        EventDispatcher.AddEventListener<ProtoVO.AckChiefRank>(EventID.ACTIVITY_RANK_UPDATE, CheckInfoChiefView);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_CHIEFLECHECKMOVE_UPDATE, CheckCanTeribeMove);

        EventDispatcher.AddEventListener<bool>(EventID.SDK_EVENT_GROUPS_IS_READED, ServiceGroupsIsRead);
        EventDispatcher.AddEventListener<bool>(EventID.SDK_EVENT_COMMUNITY_IS_RED, CommunityState);
        EventDispatcher.AddEventListener<int>(EventID.SDK_EVENT_WEBVIEW, WebviewEventFunc);

        EventDispatcher.AddEventListener(EventID.ACTIVITY_AUTODIGTREASURE_UPDATE, AutoDigTreasure);

        EventDispatcher.AddEventListener(EventID.PartnerList_Update, onPartnerCallBack);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_DAILYACTIVITIES_UPDATE, refreshDailyActivitiesRed);
        EventDispatcher.AddEventListener(EventID.CHAT_FLITER_CHANGE, refreshChannelBtns);
        EventDispatcher.AddEventListener(EventID.AllRewardsClaimed, AllRewardsClaimed);
        EventDispatcher.AddEventListener(EventID.CHAT_OPEN_SETTING, onBtnCustomClick);
        EventDispatcher.AddEventListener<ProtoVO.AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, updateFamilyBossState);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_TIKTOK_REWARDSTATE, UpdateTikTokReward);
        EventDispatcher.AddEventListener(EventID.CHAT_HIDE_MAIN_UI, UpdateHideChatUI);
        EventDispatcher.AddEventListener<bool>(EventID.OpenOrCloseEntrance, OpenOrCloseLimitedGiftEntrance);
    }


    /// <summary>
    /// Mirrors AddListener. The sub-views drop their own listeners through the same ?. calls.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.RemoveEventListener(EventID.HideBattleView, exitBattleNotice);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, onUpdatePlayerInfoBack);
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetInfo);
        EventDispatcher.RemoveEventListener(EventID.TASK_LIST_UPDATE, UpdateTaskList);
        EventDispatcher.RemoveEventListener(EventID.PLAYER_LEVEL_CHANGE, UpdateTaskList);
        
        m_hangUpView?.RemoveListener();

        EventDispatcher.RemoveEventListener(EventID.BattleCommandOpen, battleCommandStart);
        EventDispatcher.RemoveEventListener<int>(EventID.BattleCommandClose, battleCommandEnd);
        EventDispatcher.RemoveEventListener<bool>(EventID.AutoBattleSet, autoBattleEvent);
        EventDispatcher.RemoveEventListener(EventID.AutoMeetEnemy, autoMeetEnemyEvent);
        EventDispatcher.RemoveEventListener(EventID.BattleUpdatePlayerBaseAttr, UpdateBattleHpMp);
        EventDispatcher.RemoveEventListener(EventID.BattlePetUpdateBaseAttr, UpdatePetInfo);
        EventDispatcher.RemoveEventListener(EventID.UpdateBattleCommandStatus, setCacelBattleCmdBtnStatus);
        EventDispatcher.RemoveEventListener<int>(EventID.BattleCommandBtnClose, battleCommandEnd);

        EventDispatcher.RemoveEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCamp);
        EventDispatcher.RemoveEventListener<ProtoVO.AckChiefRank>(EventID.ACTIVITY_RANK_UPDATE, CheckInfoChiefView);

        taskAndTeamView?.RemoveListener();

        mMainChatView?.RemoveListener();
        emiratesSupremacyView?.RemoveListener();

        roleInfoCom?.RemoveListener();


        EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, UpdateMapName);
        EventDispatcher.RemoveEventListener(EventID.PLAYER_MAP_POS_CHANGE_EVENT, UpdateMapPos);
        EventDispatcher.RemoveEventListener(EventID.FRIEND_INFO_CARD, openPlayerInfoCard);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_BUFFS, UpdateRoleInfo);
        EventDispatcher.RemoveEventListener<MainCityUpdateUIEventType>(EventID.ROLE_MAINCITY_UI,
            MainCityUpdateUIEvent);
        EventDispatcher.RemoveEventListener<int, int, int>(EventID.SCENE_MOVE_TO_TARGET_POINT,
            MapTargetPointEvent);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshRedPoint);
        EventDispatcher.RemoveEventListener(EventID.Notice_Preview_ID_Update, refreshFunctionPreviewRed);
        
        EventDispatcher.RemoveEventListener<EffectTipsData>(EventID.SCENE_EFFECT_TIPS, refreshEffectTips);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_COMMON_NEW, UpdateNewActivity);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_ANSWER_TIME, UpdateActivityBtns);
        EventDispatcher.RemoveEventListener<ProtoVO.AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update, judgeQuarterlyGameBattle);
        EventDispatcher.RemoveEventListener<int>(EventID.TestGMShow, showGm);

        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_CHIEFLECHECKMOVE_UPDATE, CheckCanTeribeMove);

        EventDispatcher.RemoveEventListener<bool>(EventID.SDK_EVENT_GROUPS_IS_READED, ServiceGroupsIsRead);
        EventDispatcher.RemoveEventListener<int>(EventID.SDK_EVENT_WEBVIEW, WebviewEventFunc);

        EventDispatcher.RemoveEventListener<bool>(EventID.SDK_EVENT_COMMUNITY_IS_RED, CommunityState);

        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_AUTODIGTREASURE_UPDATE, AutoDigTreasure);
        EventDispatcher.RemoveEventListener(EventID.PartnerList_Update, onPartnerCallBack);
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_DAILYACTIVITIES_UPDATE, refreshDailyActivitiesRed);
        EventDispatcher.RemoveEventListener(EventID.CHAT_FLITER_CHANGE, refreshChannelBtns);
        EventDispatcher.RemoveEventListener<int>(EventID.CHAT_WINDOW_STATUS, HideChatInfo);
        EventDispatcher.RemoveEventListener(EventID.CHAT_OPEN_SETTING, onBtnCustomClick);
        EventDispatcher.RemoveEventListener<ProtoVO.AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, updateFamilyBossState);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_TIKTOK_REWARDSTATE, UpdateTikTokReward);
        EventDispatcher.RemoveEventListener(EventID.AllRewardsClaimed, AllRewardsClaimed);
        EventDispatcher.RemoveEventListener(EventID.CHAT_HIDE_MAIN_UI, UpdateHideChatUI);
        EventDispatcher.RemoveEventListener<bool>(EventID.OpenOrCloseEntrance, OpenOrCloseLimitedGiftEntrance);
    }

    // The stage touch handlers that Show adds. No line of this code says what they do with a touch
    // (the map's own taps are the engine's, PlayerMgr's); they take it and do nothing.
    private void onTouchBegin(EventContext context)
    {
    }

    private void onTouchMove(EventContext context)
    {
    }

    private void onTouchEnd(EventContext context)
    {
    }

    /// <summary>
    /// Each Show adds the three stage touch handlers and Close removes them, so Show and Close must
    /// stay balanced. RefreshView runs before the task, map, exp and activity refreshes, and those
    /// refreshes overwrite parts of what it sets.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        Stage.inst.onTouchBegin.Add(onTouchBegin);
        Stage.inst.onTouchMove.Add(onTouchMove);
        Stage.inst.onTouchEnd.Add(onTouchEnd);

        // Forces Normal, for example after the window was closed mid-battle. The setter skips its
        // work if the state is already Normal, but RefreshView below refreshes the chat parts
        // anyway.
        curUIState = MainUIState.Normal;

        RefreshView();
        UpdateTaskList();
        UpdateMapName(GameSceneMgr.Ins.SceneId);
        UpdateExp();
        UpdateActivityBtns();

        updateSystemInfo();
        // Only one status timer may run. Close stops it and sets it to null, so the next Show
        // starts exactly one new timer. The direct call just above fills the clock at once and
        // also adds 5 to mCountTimes.
        if (m_systemInfoTimer == null)
        {
            m_systemInfoTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 5f, updateSystemInfo);
        }
        
        // The guide spine window and the sprite guide task check are skipped in iOS judge mode.
        // Close always closes the guide window.
        if (!ConfigServiceMgr.Ins.IsIosJudge())
        {
            Singleton<WindowManager>.Instance.Open<SpineGuideWindow>();
            SpriteGuideModel.Ins.CheckTask();
        }

        // The boss panel is requested only for players in a family. The reply arrives as
        // Family_BossState_Update, which updateFamilyBossState handles and which may start the
        // boss countdown.
        if (PlayerModel.Ins.PlayerData.FamilyId != 0)
        {
            ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterPanel();
        }
        OnIosJudge();
    }

    float btnArrowX;
    float startX;

    /// <summary>
    /// Clears btnsStateDic before adding its four keys, so running it a second time does not throw
    /// on duplicate keys. All four groups start closed.
    /// </summary>
    void initAni()
    {
        btnsStateDic.Clear();

        window.m_ani_lv_up_map.visible = false;
        // FairyGUI play settings: start at frame 0, end at the last frame (-1), play once, and
        // rest on frame 0. The onPlayEnd handler then hides the clip.
        window.m_ani_lv_up_map.SetPlaySettings(0, -1, 1, 0);
        window.m_ani_lv_up_map.onPlayEnd.Add(playEndLvUpAni);

        window.m_ani_path_auto.visible = false;

        // The player manager calls this with the path-finding state. The same flag drives the
        // path-finding indicator and the chief model's tribe map auto-move check.
        GlobalMgr.playerMgr.RegisterSetAutoIconAction((isMove) =>
        {
            playPathAuto(isMove);
            ChiefModel.Ins.CheckTribeMapAutoMove(isMove);
        });


        btnsStateDic.Add(MainViewBtnNewType.Activity, false);
        btnsStateDic.Add(MainViewBtnNewType.Plays, false);
        btnsStateDic.Add(MainViewBtnNewType.Guides, false);
        btnsStateDic.Add(MainViewBtnNewType.PvpButton, false);
    }

    /// <summary>
    /// Builds the sub-views, numbers the buttons, wires the chat, battle and effect-tip controls,
    /// sets the starting red dots and hides some entries. It runs once from Init.
    /// </summary>
    void initView()
    {
        roleInfoCom = new UIRoleInfoComNew(window.m_roleInfoView);
        // On the Douyin build the role info view is moved 50 pixels to the left.
        if (ConfigServiceMgr.Ins.IsDouyinGame())
        {
            window.m_roleInfoView.x = window.m_roleInfoView.x - 50;
        }

        taskAndTeamView = new ILGame.TaskAndTeamViewNew(window.m_cnt_task, this);

        window.m_chatInfo.m_btnAll.onClick.Add(onBtnAllClick);
        window.m_chatInfo.m_btnSys.onClick.Add(onBtnSysClick);
        window.m_chatInfo.m_btnCustom.onClick.Add(onBtnCustomClick);

        mMainChatView = new MainChatViewNew(this);
        mMainChatView.Init(window.m_chatInfo.m_list_chat);

        // When the chat filter holds at least 5 channels the All tab is treated as selected (0).
        // Otherwise the Custom tab is selected (1).
        selectChannel = ChatModel.Ins.ChannelFilter.Count >= 5 ? 0 : 1;
        refreshChannelBtns();


        emiratesSupremacyView = new EmiratesSupremacyView(window, this);
        emiratesSupremacyView.Init(window);

        window.m_modelButton.onClick.Add(openViewModelLook);
        window.m_modelButton.visible = false;
        window.m_GmBtn.onClick.Add(OpenGm);
        window.m_btn_gm.onClick.Add(sendGM);

        m_hangUpView = new HangUpView();
        m_hangUpView.Init(window.m_hangUpView);

        window.m_topPanel.m_topMapInfo.m_transmiBtn.onClick.Add(openWordMap);
        window.m_topPanel.m_topMapInfo.m_tribeTransmitBtn.onClick.Add(openTribeMap);

        // The base id plus the child's index becomes the button's data, which onBtnClickEvent
        // casts to MainViewBtnNewType. Moving a button inside a list therefore changes what it
        // opens. For example, index 2 of the top list gets 502.
        InitListBtns(window.m_list_mainBtns1, 11);
        InitListBtns(window.m_list_mainBtns2, 5);
        InitListBtns(window.m_list_leftBtns, 20);
        InitListBtns(window.m_list_topBtns, 500);
        InitListBtns(window.m_list_activityBtns, 3999);
        InitBtn(window.m_collectorsButton, MainViewBtnNewType.Collectors);

        window.m_autoBattleBtn.onClick.Add(onAutoBattleBtn);
        window.m_autoMeetEnmeyBtn.onClick.Add(onAutoMeetEnmeyBtn);
        window.m_returnCmdBtn.onClick.Add(onCacelBattleCmdBtn);
        window.m_changeBtn.onClick.Add(onClickChangeBtn);
        window.m_exitWatchBattleBtn.onClick.Add(onExitWatchBattle);


        window.m_chatInfo.m_btn_chatup.onClick.Add(onClickChat);
        window.m_chatInfo.m_btn_chat_set.onClick.Add(onClickChat);

        window.m_cnt_effect_tips.onClick.Add(onClickEffectTips);
        window.m_cnt_effect_tips.draggable = true;
        // The effect-tip bubble can be dragged only inside a 400 by 200 area whose top-left corner
        // is at (221, 289).
        window.m_cnt_effect_tips.dragBounds = new Rect(new Vector2(221, 289), new Vector2(400, 200));
        window.m_btn_ios_judge_setting.onClick.Add(onClickChat);
        window.m_cnt_effect_tips.visible = false;

        // These entries start hidden. Later code such as UpdateActivityBtns or OnIosJudge decides
        // when some of them show again.
        window.m_list_topBtns.GetChild("holidayGiftButton").visible = false;
        window.m_list_activityBtns.GetChild("perpetualActivities").visible = false;
        window.m_list_activityBtns.GetChild("monthCard").visible = false;
        window.m_list_activityBtns.GetChild("Treasure").visible = false;
        window.m_list_activityBtns.GetChild("chronicleButton").visible = false;
        window.m_list_activityBtns.GetChild("VipButton").visible = false;
        window.m_list_activityBtns.GetChild("btnJune").visible = false;

        // The red dots are bound and the compound and preview dots computed before the fixed-id
        // dots below are set, so those ids start out on.
        initRedDots();
        refreshRedPoint();
        refreshFunctionPreviewRed();
        if (PlayerModel.Ins.PlayerData.Transmigration > 0 || PlayerModel.Ins.PlayerData.Level >= 100)
        {
            RedDotManager.Ins.SetRedDotValue(1002, true);
        }

        if (ActivityModel.Ins.HasActivity(ActivityType.LimitDiscountShop))
        {
            RedDotManager.Ins.SetRedDotValue(413, true);
        }

        // Two different activities feed the same red-dot id, so either of them turns it on.
        if (ActivityModel.Ins.HasActivity(ActivityType.QuotaNewGift))
        {
            RedDotManager.Ins.SetRedDotValue(433, true);
        }

        if (ActivityModel.Ins.HasActivity(ActivityType.NewDiscountShop))
        {
            RedDotManager.Ins.SetRedDotValue(433, true);
        }

        Singleton<WindowManager>.Instance.Open<MarqueeWindow>();
        // Stage-wide click handler that collapses open button groups. It is added once here,
        // unlike the touch handlers that Show and Close pair.
        Stage.inst.onClick.Add(onClickStage);

        ScreenNotchCtrl.FixNotch(window.m_list_leftBtns, true);
        refreshOtherRedPoint();

        // With opaque off, taps on empty parts of these lists pass through to whatever lies
        // beneath them.
        window.m_list_activityBtns.opaque = false;
        window.m_list_mainBtns1.opaque = false;
        window.m_list_mainBtns2.opaque = false;
        window.m_list_topBtns.opaque = false;
        window.m_btn_recharge.onClick.Add(() =>
        {
            Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        });
    }


    /// <summary>
    /// Sends the startup requests for role attributes, guide elf, friend list, quiz questions and
    /// TikTok reward state. Their replies come back through events or other models.
    /// </summary>
    private void initReqGameInfo()
    {
        ProxyMgr.Ins.thingProxy.ReqRoleAttris(PlayerModel.Ins.PlayerData.mAttrisTypeList);
        ProxyMgr.Ins.guideProxy.ReqGuideElfInfo();
        ProxyMgr.Ins.friendProxy.ReqFriendInfoList();

        ProxyMgr.Ins.activityProxy.ReqQuestions();
        ProxyMgr.Ins.activityProxy.ReqTikTokRewardState();
    }

    /// <summary>
    /// A stage click right after showListBtnNewType is skipped and only clears mShow. Any other
    /// stage click with an open group calls hideAll(None), and since None matches no key, every
    /// open group is asked to hide.
    /// </summary>
    void onClickStage()
    {
        if (!mShow)
        {
            if (getBtnListState())
            {
                hideAll(MainViewBtnNewType.None);
            }
        }

        mShow = false;
    }

    /// <summary>
    /// Binds notify ids to the red-point widgets of named list children. Renaming a child in the UI
    /// package breaks its cast or GetChild lookup here.
    /// </summary>
    void initRedDots()
    {
        RegisterRedDot((int)SysNotifyEnum.Partner,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysPartherButton")).m_redPoint);
        // 任务
        RegisterRedDot((int)SysNotifyEnum.Task, window.m_cnt_task.m_redpoint);

        // 活动
        RegisterRedDot((int)SysNotifyEnum.Activity, window.m_btn_swicth2.GetChild("redPoint"));
        RegisterRedDot((int)SysNotifyEnum.TimerActivity,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("timerActivity")).m_redPoint);
        // system
        RegisterRedDot((int)SysNotifyEnum.Friend,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns1.GetChild("sysFriendButton")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.CommonPack,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns1.GetChild("sysBackpackButton")).m_redPoint);
        // 邮箱
        RegisterRedDot((int)SysNotifyEnum.SysMail,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysMailButton")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.Family,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysFamilyButton")).m_redPoint);

        RegisterRedDot((int)SysNotifyEnum.AllServerWelfareActivities,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("welfare")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.WarMakesActivity,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("warMakesButton")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.PetSys,
            ((UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysPetButton")).m_redPoint);

        RegisterRedDot((int)SysNotifyEnum.NewHandOdds,
            ((UI_ButtonMainCityCommon)window.m_list_topBtns.GetChild("newHandOdds")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.WeeklyCardButton,
            ((UI_ButtonMainCityCommon)window.m_list_topBtns.GetChild("weeklyCardButton")).m_redPoint);

        RegisterRedDot((int)SysNotifyEnum.ActivityDiscountActivity,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("activityDiscountButton"))
                .m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.LuckLottery,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("lottery")).m_redPoint);

        RegisterRedDot((int)SysNotifyEnum.AnniversaryReward,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("anniversaryButton")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.JuneReward,
            ((UI_ButtonMainCityCommon)window.m_list_activityBtns.GetChild("btnJune")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.OutOfPrintFirstRechargeButton,
            ((UI_ButtonMainCityCommon)window.m_list_topBtns.GetChild("OutOfPrintFirstRechargeButton")).m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.NewLimitedTimeGift,
            ((UI_ButtonMainCityCommon)window.m_list_topBtns.GetChild("NewLimitedTimeGift")).m_redPoint);
        // The same Collectors notify id is bound to both the standalone collectors button and the
        // carefullySelect top button, so both light together.
        RegisterRedDot((int)SysNotifyEnum.Collectors,
            window.m_collectorsButton.m_redPoint);
        RegisterRedDot((int)SysNotifyEnum.Collectors,
            ((UI_ButtonMainCityCommon)window.m_list_topBtns.GetChild("carefullySelectButton")).m_redPoint);
        window.m_list_topBtns.GetChild("weeklyCardButton").visible = false;
    }

    /// <summary>
    /// The settings button shows a red point when CheckNewTeaser reports a new teaser for the
    /// role's stored preview value. The stored value defaults to 0 when none is saved.
    /// </summary>
    void refreshFunctionPreviewRed()
    {
        ((UI_ButtonMainCityCommon)window.m_list_mainBtns1.GetChild("sysSettingButton")).m_redPoint
            .visible = ConfigFeatureTeasersMgr.Ins.CheckNewTeaser(PlayerPrefsTool.GetRoleInt(SettingModel.Ins.PreviewKey, 0));
    }

    /// <summary>
    /// Turns the compound red dot on as soon as one recipe can be completed with bag items. Each
    /// entry of vo.compound is a slot, and each slot lists alternative (itemId, count) pairs. The
    /// first pair the bag can still cover is reserved in m_counters, so later slots cannot reuse
    /// the same items. The dot is cleared first and stays off if no recipe passes. An empty recipe
    /// never lights it.
    /// </summary>
    void refreshRedPoint()
    {
        var list = ConfigItemCompoundMgr.Ins.getList();
        RedDotManager.Ins.SetRedDotValue((int)SysNotifyEnum.Compound, false);
        for (int i = 0; i < list.Count; i++)
        {
            var vo = list[i];
            m_counters.Clear();

            for (int j = 0; j < vo.compound.Count; j++)
            {
                bool flag = false;
                var arr = vo.compound[j];
                // Pairs are read two at a time. For example, a slot [1001, 2, 1002, 1] means 2 of
                // item 1001 or else 1 of item 1002.
                for (int k = 0; k < arr.Count; k += 2)
                {
                    var itemId = arr[k];
                    var count = arr[k + 1];
                    long haveCount = BagModel.Ins.GetBagItemCount(itemId); //背包拥有数量
                    // Subtracts what earlier slots of the same recipe reserved. For example, if
                    // slot 0 took 2 of item 1001 and the bag holds 4, slot 1 needing 3 sees only 2
                    // and fails unless its next pair fits.
                    if (m_counters.ContainsKey(itemId))
                    {
                        //需要总数量
                        haveCount -= m_counters[itemId];
                    }

                    // Reserves the first alternative that fits and stops scanning this slot. A
                    // slot with no fitting pair leaves flag false and ends this recipe.
                    if (haveCount >= count)
                    {
                        flag = true;
                        if (!m_counters.ContainsKey(itemId))
                        {
                            m_counters[itemId] = count;
                        }
                        else
                        {
                            m_counters[itemId] += count;
                        }

                        break;
                    }
                }

                if (!flag)
                {
                    break;
                }

                // Reaching the last slot means every slot found a pair. Recipes with redDot 1
                // light the dot only if the role setting "compoundItem_" plus the recipe id is not
                // 0, and that setting defaults to 1.
                if (j == vo.compound.Count - 1)
                {
                    if (flag)
                    {
                        if (vo.redDot != 1 ||
                            PlayerPrefsTool.GetRoleInt("compoundItem_" + vo.id, 1) != 0)
                        {
                            RedDotManager.Ins.SetRedDotValue((int)SysNotifyEnum.Compound, true);
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Forces the welfare and newbie red flags and dots on when the matching activity conditions
    /// hold. It never turns them off.
    /// </summary>
    void refreshOtherRedPoint()
    {
        if (RedDotManager.Ins.GetRedDotValueById((int)SysNotifyEnum.NewHandOdds) &&
            ActivityModel.Ins.isSevenDayActivity)
        {
            ActivityModel.Ins.isSevenDayActivityRed = true;
            ActivityModel.Ins.isSevenDayDigActivityRed = true;
            RedDotManager.Ins.SetRedDotValue((int)SysNotifyEnum.WelfareActivities, true);
        }

        if (ActivityModel.Ins.HasActivity(ActivityType.SevenDayBeginnerActivity))
        {
            ActivityModel.Ins.isSevenDayActivityNewRed = true;
            RedDotManager.Ins.SetRedDotValue((int)SysNotifyEnum.NewbieWelareActivities, true);
        }
    }


    /// <summary>
    /// Gives each child the id beginId + index and routes its click to onBtnClickEvent. Fixed ids
    /// also register a button in m_activityBtnCtrlList or keep a reference for the daily
    /// activities. An id is matched only if its list is long enough to reach that index.
    /// </summary>
    void InitListBtns(GList listBtns, int beginId)
    {
        if (listBtns == null)
        {
            Log.Zero2("初始化列表为null");
            return;
        }

        for (int i = 0; i < listBtns.numChildren; i++)
        {
            var btn = listBtns.GetChildAt(i) as GButton;
            var btnId = beginId + i;
            btn.data = btnId;
            // btn is declared inside the loop body, so each closure captures its own button rather
            // than the last one.
            btn.onClick.Add(() => { onBtnClickEvent(btn); });
            if (btnId == 50)
            {
                m_activityBtnCtrlList[ActivityType.FirstRecharge] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 153)
            {
                m_activityBtnCtrlList[ActivityType.Quest] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 503)
            {
                m_activityBtnCtrlList[ActivityType.LimitGift] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 504)
            {
                m_activityBtnCtrlList[ActivityType.LimitRechargeGift] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 511)
            {
                m_activityBtnCtrlList[ActivityType.LimitedTimeGiftNew] = btn as UI_ButtonMainCityCommon;
                // The time text is cleared at once. ActvityTimeDownCallBack later fills it with
                // the earliest gift end time.
                m_activityBtnCtrlList[ActivityType.LimitedTimeGiftNew].m_timeText.text = "";
            }
            else if (btnId == 500)
            {
                btn.GetChild("redPoint").visible = true;
            }
            else if (btnId == 505)
            {
                m_activityBtnCtrlList[ActivityType.HolidayGift] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 4010)
            {
                m_activityBtnCtrlList[ActivityType.Recall] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 501)
            {
                m_activityBtnCtrlList[ActivityType.NewHandOdds] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 4015)
            {
                m_activityBtnCtrlList[ActivityType.MeltedWar] = btn as UI_ButtonMainCityCommon;
                m_activityBtnCtrlList[ActivityType.RebirthWar] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 4011)
            {
                m_activityBtnCtrlList[ActivityType.LotteryMonthCard] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 3999)
            {
                m_activityBtnCtrlList[ActivityType.GoldBattle] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 509)
            {
                m_activityBtnCtrlList[ActivityType.CarefullySelectShop] = btn as UI_ButtonMainCityCommon;
                m_activityBtnCtrlList[ActivityType.CarefullySelectWarMakes] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 4005)
            {
                m_activityBtnCtrlList[ActivityType.JuneLottery] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 4007)
            {
                m_activityBtnCtrlList[ActivityType.LimitPointShop] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 20)
            {
                dailyActivitiesBtn = btn as UI_ButtonMainCityCommon;
                // The first child of the left list becomes the daily activities button, and its
                // reward red point is computed as soon as it is found.
                refreshDailyActivitiesRed((int)DailyActivitiesEventType.Reward);
            }
            else if (btnId == 508)
            {
                m_activityBtnCtrlList[ActivityType.ExclusiveVip] = btn as UI_ButtonMainCityCommon;
            }
            else if (btnId == 510)
            {
                m_activityBtnCtrlList[ActivityType.OutOfPrintFirstRechargeActivity] = btn as UI_ButtonMainCityCommon;
                m_activityBtnCtrlList[ActivityType.OutOfPrintFirstRechargeActivity].m_titleIcon.selectedIndex = 79;
            }
        }

        // Folding invisible items makes the list skip hidden buttons in layout, so hiding a button
        // closes its gap.
        listBtns.foldInvisibleItems = true;
    }

    UI_ButtonMainCityCommon dailyActivitiesBtn;

    /// <summary>
    /// Reacts only to the Reward event type, and only after InitListBtns has found the daily
    /// activities button. The red point mirrors whether the activity model has an unclaimed reward.
    /// </summary>
    void refreshDailyActivitiesRed(int arg)
    {
        var arg1 = (DailyActivitiesEventType)arg;
        if (arg1 != DailyActivitiesEventType.Reward)
        {
            return;
        }

        if (dailyActivitiesBtn == null)
        {
            return;
        }

        dailyActivitiesBtn.m_redPoint.visible = ActivityModel.Ins.CheckHasReward();
    }

    /// <summary>
    /// Stores the enum value as an int so onBtnClickEvent can cast it back like the numbered list
    /// buttons. A null button is ignored.
    /// </summary>
    void InitBtn(GButton btn, MainViewBtnNewType btnType)
    {
        if (btn == null)
        {
            return;
        }

        btn.data = (int)btnType;
        btn.onClick.Add(() => { onBtnClickEvent(btn); });
    }

    void InitArrowBtn(MainViewBtnNewType btnType, GButton btn)
    {
        if (btn == null)
        {
            return;
        }

        btn.data = btnType;
        btn.onClick.Add(onClickHideOrShow);
    }


    /// <summary>
    /// Scratch map used by refreshRedPoint, from item id to the amount already reserved by earlier
    /// slots. It is cleared for each recipe.
    /// </summary>
    Dictionary<int, int> m_counters = new Dictionary<int, int>();

    /// <summary>
    /// True while any of the four collapsible groups is open.
    /// </summary>
    bool getBtnListState()
    {
        return btnsStateDic[MainViewBtnNewType.Activity] || btnsStateDic[MainViewBtnNewType.Plays] ||
               btnsStateDic[MainViewBtnNewType.Guides] || btnsStateDic[MainViewBtnNewType.PvpButton];
    }


    /// <summary>
    /// Acts only when getBtnTransition supplies a transition and the group is open. In that case it
    /// plays the transition backward and marks the group closed. Without a transition, neither the
    /// animation nor the flag changes.
    /// </summary>
    void hideBtn(MainViewBtnNewType btnType)
    {
        var trans = getBtnTransition(btnType);
        if (trans == null)
        {
            return;
        }

        if (btnsStateDic[btnType])
        {
            trans.PlayReverse();
            btnsStateDic[btnType] = false;
        }
    }

    /// <summary>
    /// Hides every group except btnType. The keys are copied to a list first because hideBtn writes
    /// to the dictionary while the loop runs.
    /// </summary>
    void hideAll(MainViewBtnNewType btnType)
    {
        var list = btnsStateDic.Keys.ToList();
        for (int i = 0; i < list.Count; i++)
        {
            if (btnType != list[i])
            {
                hideBtn(list[i]);
            }
        }
    }

    Transition getBtnTransition(MainViewBtnNewType btnType)
    {
        return null;
    }

    /// <summary>
    /// Plays forward for an open group and backward for a closed one, using the flag already
    /// toggled by the caller.
    /// </summary>
    void playBtnTransition(MainViewBtnNewType btnType)
    {
        var trans = getBtnTransition(btnType);
        if (trans == null)
        {
            return;
        }

        if (btnsStateDic[btnType])
        {
            trans.Play();
        }
        else
        {
            trans.PlayReverse();
        }
    }

    #region OnBtnClick

    void onClickHideOrShow(EventContext obj)
    {
        var btnType = (MainViewBtnNewType)(obj.sender as FairyGUI.GObject).data;
        showListBtnNewType(btnType);
    }

    /// <summary>
    /// Sets mShow before the key check, so even a type that is not a group makes the next stage
    /// click be skipped. For a group it closes the others, flips its own flag, and animates it.
    /// </summary>
    void showListBtnNewType(MainViewBtnNewType btnType)
    {
        mShow = true;
        if (!btnsStateDic.ContainsKey(btnType))
        {
            return;
        }

        //--单击
        hideAll(btnType);
        btnsStateDic[btnType] = !btnsStateDic[btnType];
        playBtnTransition(btnType);
    }


    /// <summary>
    /// Tells the chat controls apart by their UI names. The up-arrow toggles the chat height
    /// between 0 and 1. The other names open the chat, chat setting or system setting windows.
    /// </summary>
    void onClickChat(EventContext context)
    {
        var btn = context.sender as GButton;
        if (btn.name == "btn_chat")
        {
            Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
        }
        else if (btn.name == "btn_chatup")
        {
            currentChatHeight = currentChatHeight == 0 ? 1 : 0;
            refreshArray();
            refreshChatHeight();
        }
        else if (btn.name == "btn_chat_set")
        {
            Singleton<WindowManager>.Instance.Open<ChatSettingWindow>();
        }
        else if (btn.name == "btn_ios_judge_setting")
        {
            Singleton<WindowManager>.Instance.Open<SystemSettingWindow>();
        }
    }

    /// <summary>
    /// The System tab's state is read from the live chat filter rather than from a stored field, so
    /// any change to the filter shows up at the next refresh.
    /// </summary>
    bool isHasSystem => ChatModel.Ins.ChannelFilter.Contains(ChannelType.SYSTEM);
    int currentChatHeight; // 0:正常高度, 1:大对话框
    int selectChannel; // 当前选择的频道，0表示全部，1表示自定义
    List<ChannelType> totalChannel = new List<ChannelType>
    {
        ChannelType.TEAM,
        ChannelType.CLAN,
        ChannelType.NEARBY,
        ChannelType.LOCAL_WORLD,
        ChannelType.WORLD
    };

    /// <summary>
    /// The arrow controller is the inverse of the height: height 0 selects arrow index 1 and height
    /// 1 selects index 0.
    /// </summary>
    void refreshArray()
    {
        var arrayCtrl = window.m_chatInfo.m_btn_chatup.GetController("arrayCtrl");
        arrayCtrl.selectedIndex = currentChatHeight == 0 ? 1 : 0;
    }

    /// <summary>
    /// Needs mMainChatView, which initView creates. It pushes the height index to the chat
    /// controller and redraws the messages.
    /// </summary>
    void refreshChatHeight()
    {
        window.m_chatInfo.m_ctrl_chat.selectedIndex = currentChatHeight;
        mMainChatView.RefreshView();
    }

    /// <summary>
    /// All and Custom are exclusive through selectChannel. System toggles on its own from the
    /// filter. Index 1 of each "select" controller marks the tab as active.
    /// </summary>
    void refreshChannelBtns()
    {
        var allCtrl = window.m_chatInfo.m_btnAll.GetController("select");
        allCtrl.selectedIndex = selectChannel == 0 ? 1 : 0;

        var customCtrl = window.m_chatInfo.m_btnCustom.GetController("select");
        customCtrl.selectedIndex = selectChannel == 1 ? 1 : 0;

        var sysCtrl = window.m_chatInfo.m_btnSys.GetController("select");
        sysCtrl.selectedIndex = isHasSystem ? 1 : 0;
    }

    /// <summary>
    /// Adds SYSTEM to the filter or removes it, and saves 1 or 0 per role under the enum's name so
    /// the choice persists. The chat list is then redrawn.
    /// </summary>
    void onBtnSysClick()
    {
        if (isHasSystem)
        {
            ChatModel.Ins.RemoveChannel(ChannelType.SYSTEM);
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 0);
        }
        else
        {
            ChatModel.Ins.AddChannelFilter(ChannelType.SYSTEM);
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 1);
        }

        refreshChannelBtns();
        mMainChatView.RefreshView();
    }

    /// <summary>
    /// Also handles the CHAT_OPEN_SETTING event. It marks Custom as selected before opening the
    /// channel filter window.
    /// </summary>
    void onBtnCustomClick()
    {
        selectChannel = 1;
        Singleton<WindowManager>.Instance.Open<MainChatChannelFilterWindow>();
        refreshChannelBtns();
    }

    /// <summary>
    /// Does nothing when All is already selected. Otherwise it selects All and saves the current
    /// filter setting.
    /// </summary>
    void onBtnAllClick()
    {
        if (selectChannel == 0)
        {
            return;
        }

        selectChannel = 0;

        refreshChannelBtns();
        ChatModel.Ins.SaveChannelFilterSetting();
    }

    /// <summary>
    /// Every numbered or typed button lands here. The int in btn.data picks the action, several
    /// enum values share one action, and ids with no case do nothing.
    /// </summary>
    void onBtnClickEvent(GButton btn)
    {
        switch ((MainViewBtnNewType)btn.data)
        {
            case MainViewBtnNewType.Guide:
            case MainViewBtnNewType.GuideClass:
                openGuide();
                break;
            case MainViewBtnNewType.GuidePetMap:
                Singleton<WindowManager>.Instance.Open<PetAtlasNewWindow>();
                break;
            case MainViewBtnNewType.AttrTips:
                openAttrisShow();
                break;
            case MainViewBtnNewType.Family:
                openFamily();
                break;
            case MainViewBtnNewType.Pet:
                openPet();
                break;
            case MainViewBtnNewType.Bag:
                openBag();
                break;
            case MainViewBtnNewType.Partner:
                openPartner();
                break;
            case MainViewBtnNewType.EquipBuild:
                openSmithing();
                break;
            case MainViewBtnNewType.Trade:
            case MainViewBtnNewType.Stall:
                openStall();
                break;
            case MainViewBtnNewType.HangUp:
                openHangUpView();
                break;
            case MainViewBtnNewType.Setting:
                openSetting();
                break;
            case MainViewBtnNewType.WattchBattle:
                openWatchBattle();
                break;
            case MainViewBtnNewType.Shop:
                openShop();
                break;
            case MainViewBtnNewType.Ranking:
                openRanking();
                break;
            case MainViewBtnNewType.Preferential:
                openPreferential();
                break;
            case MainViewBtnNewType.LimitActivity:
                openLimitActivityView();
                break;
            case MainViewBtnNewType.Vip:
                openVip();
                break;
            case MainViewBtnNewType.Answer:
                openAnwser();
                break;
            case MainViewBtnNewType.LimitGift:
                openLimitGift(ActivityType.LimitGift);
                break;
            case MainViewBtnNewType.LimitedTimeGiftNew:
                openLimitGift(ActivityType.LimitedTimeGiftNew);
                break;
            case MainViewBtnNewType.LimitVipGift:
                openLimitGift(ActivityType.LimitRechargeGift);
                break;
            case MainViewBtnNewType.BattleRecord:
                openBattleRecord();
                break;
            case MainViewBtnNewType.HolidayGift:
                openLimitGift(ActivityType.HolidayGift);
                break;
            case MainViewBtnNewType.Copy:
                openCopy();
                break;
            case MainViewBtnNewType.FirstCharge:
                Singleton<WindowManager>.Instance.Open<LimitActivitiesWindow>();
                break;
            case MainViewBtnNewType.Activity:
                showListBtnNewType(MainViewBtnNewType.Activity);
                break;
            case MainViewBtnNewType.Plays:
                showListBtnNewType(MainViewBtnNewType.Plays);
                break;
            case MainViewBtnNewType.Guides:
                showListBtnNewType(MainViewBtnNewType.Guides);
                break;
            case MainViewBtnNewType.PvpButton:
                showListBtnNewType(MainViewBtnNewType.PvpButton);
                break;
            case MainViewBtnNewType.Friend:
            case MainViewBtnNewType.Question:
                Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(new object[]
                {
                    ChannelType.FRIEND, 1
                });
                break;
            case MainViewBtnNewType.Mail:
                Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(new object[] { ChannelType.Mail });
                break;
            case MainViewBtnNewType.Chat:
            case MainViewBtnNewType.CommonService:
                // Customer service is allowed only when the service config shows it for this app's
                // bundle identifier. Otherwise a tip is shown and nothing opens. Opening it also
                // runs the groups-read handler.
                if (!ConfigServiceMgr.Ins.IsShow(Application.identifier))
                {
                    TipsMgr.Ins.ShowLanguageTips(150049);
                    break;
                }

                Singleton<WindowManager>.Instance.Open<CustomerServiceWindow>();
                ServiceGroupsIsRead(true);
                break;
            case MainViewBtnNewType.Sign:
                openSignView();
                break;
            case MainViewBtnNewType.QuarterlyGame:
                openQuarterlyGame();
                break;
            case MainViewBtnNewType.QualifyingGame:
                openQualifyingGame();
                break;
            case MainViewBtnNewType.FamilyBattle:
                openFamilyBattle();
                break;
            case MainViewBtnNewType.DargonActivity:
                openDargonActivity();
                break;
            case MainViewBtnNewType.OnePiecsBoss:
                openOnePiecsBoss();
                break;
            case MainViewBtnNewType.BrawIPK:
                openBrawIPK();
                break;
            case MainViewBtnNewType.QuarterlyGameBattle:
                openQuarterlyGame();
                break;
            case MainViewBtnNewType.GoldActivity:
                openGoldGame();
                break;
            case MainViewBtnNewType.LuckLotter:
                openLuckLottery(btn);
                break;
            case MainViewBtnNewType.Lottery:
                Singleton<WindowManager>.Instance.Open<LuckCardWindow>();
                break;
            case MainViewBtnNewType.Chief:
                openChief();
                break;
            case MainViewBtnNewType.Tribe:
                openTribe();
                break;
            case MainViewBtnNewType.CollectShop:
                FGUIUtils.SkipEvent(801001, 2);
                break;
            case MainViewBtnNewType.Everyday:
                openDailyActivities();
                break;
            case MainViewBtnNewType.Anniversary:
                openAnniversary();
                break;
            case MainViewBtnNewType.LotteryMonthCard:
                // The lottery month card and the community go through a confirmation window first.
                // Their SDK call runs only in the confirm callback.
                TipsMgr.Ins.OpenNoticeConfirmWindow(170015, () => { SDKManager.Ins.OpenLotteryMonthCard(); });
                break;
            case MainViewBtnNewType.PetExchange:
                openPetExchangeWindow();
                break;
            case MainViewBtnNewType.OtherServerCommunity:
                openOtherServerCommunity();
                break;
            case MainViewBtnNewType.Comunity:
                // The community red point is hidden only after the player confirms, not when the
                // button is clicked.
                TipsMgr.Ins.OpenNoticeConfirmWindow(400017, () =>
                {
                    SDKManager.Ins.OpenCommunity();
                    ((UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysComunityButton"))
                        .m_redPoint.visible = false;
                });
                break;
            // 新手赔率
            case MainViewBtnNewType.NewHandOdds:
                openServerExp();
                break;
            case MainViewBtnNewType.MonthCard:
                Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>();
                break;
            case MainViewBtnNewType.pvpMelee:
                TipsMgr.Ins.ShowLanguageTips(520487);
                break;
            case MainViewBtnNewType.pvpCustom:
                TipsMgr.Ins.ShowLanguageTips(520487);
                break;
            case MainViewBtnNewType.pvpSoul:
                Singleton<WindowManager>.Instance.Open<UIBattleSoulMainWindow>();
                break;
            case MainViewBtnNewType.pvpEatingChick:
                Singleton<WindowManager>.Instance.Open<UIThrilWarsMainWindow>();
                break;
            case MainViewBtnNewType.Chronicle:
                openChronicle();
                break;
            case MainViewBtnNewType.Treasure:
                openTreasureView();
                break;
            case MainViewBtnNewType.PerpetualActivities:
                Singleton<WindowManager>.Instance.Open<PerpetualActivitiesWindow>(0);
                break;
            case MainViewBtnNewType.JuneLottery:
                Singleton<WindowManager>.Instance.Open<LimitActivityWindow>(17);
                break;
            case MainViewBtnNewType.WarMakesButton:
                Singleton<WindowManager>.Instance.Open<WarMakesWindow>();
                break;
            case MainViewBtnNewType.WeeklyCard:
                Singleton<WindowManager>.Instance.Open<WeeklyCardWindow>();
                break;
            case MainViewBtnNewType.WorldBoss:
                Singleton<WindowManager>.Instance.Open<WorldBossWindow>();
                break;
            case MainViewBtnNewType.DouyinDesktop:
                Singleton<WindowManager>.Instance.Open<EvaluateWindow>();
                break;
            case MainViewBtnNewType.DouyinSidebar:
                Singleton<WindowManager>.Instance.Open<FBSharedWindow>();
                break;
            case MainViewBtnNewType.ExclusiveVip:
                openExclusiveVip();
                break;
            case MainViewBtnNewType.OutOfPrintFirstRecharge:
                // Once the first charge is done, this button opens nothing.
                if (ActivityModel.Ins.IsDoneFirstCharge)
                    break;
                Singleton<WindowManager>.Instance.Open<OutOfPrintFirstRechargeWindow>();
                break;
            case MainViewBtnNewType.Collectors:
                Singleton<WindowManager>.Instance.Open<CollectorsActivityWindow>();
                break;
            case MainViewBtnNewType.CarefullySelect:
                Singleton<WindowManager>.Instance.Open<CarefullySelectWindow>();
                break;
        }
    }

    #endregion

    /// <summary>
    /// A non-zero boss phase with monster info updates the family button's boss badge and
    /// countdown. Otherwise the badge is hidden (index 0) and the boss countdown stops.
    /// </summary>
    void updateFamilyBossState(ProtoVO.AckFamilyEliteMonsterPanel pbData)
    {
        UI_ButtonMainCityCommon famliyBtn = window.m_list_mainBtns2.GetChild("sysFamilyButton") as UI_ButtonMainCityCommon;
        if (pbData.BossPhase != 0 && pbData.CurrMonsterInfo != null)
        {
            monsterPanelData = pbData.CurrMonsterInfo;
            if (monsterPanelData != null)
            {
                updateView(monsterPanelData);
            }
        }
        else
        {
            famliyBtn.m_ctrlFamilyBoss.selectedIndex = 0;
            clearTimer();
        }
    }

    /// <summary>
    /// Shows the boss stage on the family button and works out its countdown. The badge is shown
    /// for every state except 4. The auction deadline takes over the display when auctions are
    /// enabled. The one-second boss timer starts only if none is running.
    /// </summary>
    public void updateView(ProtoVO.PBFamilyEliteMonsterInfo data)
    {
        monsterPanelData = data;        
        UI_ButtonMainCityCommon famliyBtn = window.m_list_mainBtns2.GetChild("sysFamilyButton") as UI_ButtonMainCityCommon;

        // The stage controller index is the raw state value. It is overwritten with 5 below when
        // an auction can be launched.
        famliyBtn.m_familyBossBtn.m_stageCon.selectedIndex = monsterPanelData.State;

        if (monsterPanelData.State == 4)////0待挑战 1挑战中 2分配战利品 3结算界面 4刷新
        {
            famliyBtn.m_ctrlFamilyBoss.selectedIndex = 0;
            clearTimer();
        }
        else
        {
            famliyBtn.m_ctrlFamilyBoss.selectedIndex = 1;
        }
        // Only states 0 and 1 count down. For example, ReadyEndTime 1000 with server time 940
        // gives 60 seconds in state 0. Other states show 0.
        if (monsterPanelData.State == 0)
        {
            familyBossTimeNum = monsterPanelData.ReadyEndTime - ZeroTimerManager.Ins.ServerTime;
        }
        else if (monsterPanelData.State == 1)
        {
            familyBossTimeNum = monsterPanelData.ChallengeEndTime - ZeroTimerManager.Ins.ServerTime;
        }
        else
        {
            familyBossTimeNum = 0;
        }

        // A deadline already in the past shows 0 rather than a negative time.
        if (familyBossTimeNum < 0)
        {
            familyBossTimeNum = 0;
        }

        // In auction mode the time text is not set here. The next tick writes the auction
        // countdown, which may start negative until that tick clamps it.
        if (monsterPanelData.EnableLaunchAuction)
        {
            familyBossAuctionTimeNum = monsterPanelData.LaunchAuctionDeadline - ZeroTimerManager.Ins.ServerTime;
            famliyBtn.m_familyBossBtn.m_stageCon.selectedIndex = 5;
        }
        else
        {
            famliyBtn.m_familyBossBtn.m_time.text = Utils.TimeHourMinuteSec(familyBossTimeNum);
        }

        if (m_fixedTimer == null)
        {
            m_fixedTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, timeDownCallBack);
        }
    }
    int familyBossTimeNum;
    int familyBossAuctionTimeNum;
    Zero.FixedTimer m_fixedTimer;
    /// <summary>
    /// Runs every second. It decrements whichever counter the stored boss info selects, clamps it
    /// at 0 and writes it to the family button, so the display stays at 0 instead of going
    /// negative.
    /// </summary>
    void timeDownCallBack(FixedTimer timer)
    {
        UI_ButtonMainCityCommon famliyBtn = window.m_list_mainBtns2.GetChild("sysFamilyButton") as UI_ButtonMainCityCommon;
        if (monsterPanelData.EnableLaunchAuction)
        {
            --familyBossAuctionTimeNum;
            familyBossAuctionTimeNum = familyBossAuctionTimeNum < 0 ? 0 : familyBossAuctionTimeNum;
            famliyBtn.m_familyBossBtn.m_time.text = Utils.TimeHourMinuteSec(familyBossAuctionTimeNum);
        }
        else
        {
            --familyBossTimeNum;
            familyBossTimeNum = familyBossTimeNum < 0 ? 0 : familyBossTimeNum;
            famliyBtn.m_familyBossBtn.m_time.text = Utils.TimeHourMinuteSec(familyBossTimeNum);
        }
        
    }
    /// <summary>
    /// Stops the boss tick and sets it to null so the next updateView can start a fresh timer.
    /// </summary>
    void clearTimer()
    {
        if (m_fixedTimer != null)
        {
            m_fixedTimer.Stop();
            m_fixedTimer = null;
        }
    }

    /// <summary>
    /// An activity counts as open when it exists and its Ext4 is not "2".
    /// </summary>
    bool IsCollectorsActivityOpen(ActivityType activityType)
    {
        var activity = ActivityModel.Ins.GetActivityByType(activityType);

        return activity != null && activity.Ext4 != "2";
    }

    /// <summary>
    /// The collectors entry shows if any of the three collectors activities is open.
    /// </summary>
    bool IsCollectorsOpen()
    {
        return IsCollectorsActivityOpen(ActivityType.JiBaoRideCertificateCollectors) ||
               IsCollectorsActivityOpen(ActivityType.JIBaoCollectors) ||
               IsCollectorsActivityOpen(ActivityType.TSkillCollectors);
    }

    /// <summary>
    /// Works out again the visibility and time text of every registered activity button, then the
    /// collectors button and the world boss entry. Any branch that shows a countdown starts the
    /// shared one-second activity timer if it is not already running. The first branches form an
    /// else-if chain; the later checks are separate ifs that still run for each key.
    /// </summary>
    void UpdateActivityBtns()
    {
        foreach (var item in m_activityBtnCtrlList.Keys)
        {
            var btn = m_activityBtnCtrlList[item];

            // The LimitGift and LimitRechargeGift buttons are always hidden here, though their
            // time text and timer are still set. Their presence is shown instead through the
            // LimitedTimeGiftNew branch near the end of the loop.
            if (item == ActivityType.LimitGift)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.LimitGift);
                btn.visible = false;

                if (!flag)
                    continue;
                var activity = ActivityModel.Ins.GetActivityByType(ActivityType.LimitGift);
                btn.m_timeText.text = Utils.TimeHourMinuteSec(activity.NowRemainTime);

                if (m_activityTimer == null)
                {
                    m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                }
            }
            else if (item == ActivityType.LimitRechargeGift)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.LimitRechargeGift);
                btn.visible = false;

                if (!flag)
                    continue;
                var activity = ActivityModel.Ins.GetActivityByType(ActivityType.LimitRechargeGift);
                btn.m_timeText.text = Utils.TimeHourMinuteSec(activity.NowRemainTime);

                if (m_activityTimer == null)
                {
                    m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                }
            }
            else if (item == ActivityType.LimitedTimeGiftNew)
            {
                // This early branch always shows the button, but the LimitedTimeGiftNew check at
                // the end of the loop runs afterward for the same key and decides the final
                // visibility.
                var flag = ActivityModel.Ins.HasActivity(ActivityType.LimitedTimeGiftNew);
                btn.visible = true;
                if (flag) btn.m_titleIcon.selectedIndex = 81;
            }
            else if (item == ActivityType.WeeklyCard)
            {
                // Ext2 "1" means no countdown is shown. Otherwise Ext1 is read as an end
                // timestamp, and a value that fails to parse leaves 0, which gives a negative
                // remaining time.
                var flag = ActivityModel.Ins.HasActivity(ActivityType.WeeklyCard);
                btn.visible = flag;

                if (!flag)
                    continue;
                var activity = ActivityModel.Ins
                    .GetActivityByType(ActivityType.WeeklyCard);
                if (activity.Ext2 != "1")
                {
                    int timeStamp = 0;
                    int.TryParse(activity.Ext1, out timeStamp);
                    btn.m_timeText.text = Utils.TimeHourMinuteSec(timeStamp - ZeroTimerManager.Ins.ServerTime);
                    if (m_activityTimer == null)
                    {
                        m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                    }
                }
                else
                {
                    btn.m_timeText.text = "";
                }
            }

            else if (item == ActivityType.Quest)
            {
                // The quest button follows the model's quest check and uses the model's remaining
                // time instead of an activity record.
                var flag = ActivityModel.Ins.hasQuestActivity();
                btn.visible = flag;
                if (flag)
                {
                    btn.m_timeText.text = Utils.TimeHourMinuteSec(ActivityModel.Ins.QuestRemainTime);
                    if (m_activityTimer == null)
                    {
                        m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                    }
                }
            }

            else if (item == ActivityType.HolidayGift)
            {
                // Ext3 is shown as a number of seconds. If it fails to parse, it shows 0.
                var flag = ActivityModel.Ins.HasActivity(ActivityType.HolidayGift);
                btn.visible = flag;
                if (flag)
                {
                    var activity = ActivityModel.Ins
                        .GetActivityByType(ActivityType.HolidayGift);
                    int time = 0;
                    int.TryParse(activity.Ext3, out time);
                    btn.m_timeText.text = Utils.TimeHourMinuteSec(time);
                    if (m_activityTimer == null)
                    {
                        m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                    }
                }
            }
            else if (item == ActivityType.GoldBattle)
            {
                // Ext3 chooses one of eight language strings as the label, for values 0 through 7.
                // Any other value leaves the previous text in place. This branch starts no timer.
                var flag = ActivityModel.Ins.HasActivity(ActivityType.GoldBattle);
                btn.visible = flag;
                if (flag)
                {
                    var activity = ActivityModel.Ins
                        .GetActivityByType(ActivityType.GoldBattle);
                    int time = 0;
                    int.TryParse(activity.Ext3, out time);
                    switch (time)
                    {
                        case 0:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670042);
                            break;
                        case 1:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670041);
                            break;
                        case 2:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670006);
                            break;
                        case 3:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670007);
                            break;
                        case 4:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670008);
                            break;
                        case 5:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670009);
                            break;
                        case 6:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670010);
                            break;
                        case 7:
                            btn.m_timeText.text = FGUIUtils.FormatStringByLangID(670011);
                            break;
                    }
                }
            }
            if (item == ActivityType.NewHandOdds)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.NewHandOdds);
                btn.visible = flag;
            }
            
            // The button is registered under both types, and it shows if either activity is
            // active.
            if (item == ActivityType.CarefullySelectShop || item == ActivityType.CarefullySelectWarMakes)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectShop) || ActivityModel.Ins.HasActivity(ActivityType.CarefullySelectWarMakes); 
                btn.visible = flag;
            }

            if (item == ActivityType.ExclusiveVip)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.ExclusiveVip);
                btn.visible = flag;

                if (flag)
                {
                    var activity = ActivityModel.Ins.GetActivityByType(ActivityType.ExclusiveVip);
                    btn.m_timeText.text = Utils.TimeHourMinuteSec(activity.NowRemainTime);

                    if (m_activityTimer == null)
                    {
                        m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                    }

                    // Ext1 "1" opens the exclusive VIP window once. It is then reset to "0" on the
                    // shared activity record so later refreshes do not open it again.
                    int val;
                    if (int.TryParse(activity.Ext1, out val) && val == 1)
                    {
                        openExclusiveVip();
                        activity.Ext1 = "0";
                    }
                }
            }

            if (item == ActivityType.LimitPointShop)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.LimitPointShop);
                btn.visible = flag;
            }

            if (item == ActivityType.MeltedWar || item == ActivityType.RebirthWar)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.MeltedWar) ||
                           ActivityModel.Ins.HasActivity(ActivityType.RebirthWar);
                btn.visible = flag;
            }

            // Shown only when the service config allows card draws for this app identifier and the
            // activity is active.
            if (item == ActivityType.LotteryMonthCard)
            {
                var flag = false;
                if (ConfigServiceMgr.Ins.IsShowDrawCard(Application.identifier))
                {
                    flag = ActivityModel.Ins.HasActivity(ActivityType.LotteryMonthCard);
                }

                btn.visible = flag;
                if (flag)
                {
                    var activity = ActivityModel.Ins.GetActivityByType(ActivityType.LotteryMonthCard);
                    btn.m_timeText.text = Utils.TimeHourMinuteSec(activity.NowRemainTime);

                    if (m_activityTimer == null)
                    {
                        m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
                    }
                }
            }

            if (item == ActivityType.Recall)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.Recall);
                btn.visible = flag;
            }

            // The June lottery button is always hidden, whatever the activity state.
            if (item == ActivityType.JuneLottery)
            {
                var flag = false;
                btn.visible = flag;
            }

            // The activity flag sets this button, and then AllRewardsClaimed works out the top
            // list's out-of-print entry again from first-charge status and level.
            if (item == ActivityType.OutOfPrintFirstRechargeActivity)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.OutOfPrintFirstRechargeActivity);
                btn.visible = flag;
                btn.m_titleIcon.selectedIndex = 79;
                AllRewardsClaimed();
            }
            
            // Final decision for the limited gift entry. It shows when the new gift activity is
            // active with at least one gift record, or when either older gift activity is active.
            if (item == ActivityType.LimitedTimeGiftNew)
            {
                var flag = ActivityModel.Ins.HasActivity(ActivityType.LimitedTimeGiftNew);
                var flag1 = ActivityModel.Ins.HasActivity(ActivityType.LimitGift);
                var flag2 = ActivityModel.Ins.HasActivity(ActivityType.LimitRechargeGift);
                btn.visible = (flag && ActivityModel.Ins.Dic_PBLimitGiftInfo.Count > 0) || flag1 || flag2;
                btn.m_titleIcon.selectedIndex = 81;
            }
        }
    
        // 集宝
        var isCollectorsOpen = IsCollectorsOpen();
        // Uses the non-short-circuit &, which gives the same result as && for two bools. The
        // collectors button shows only in Normal state while a collectors activity is open.
        window.m_collectorsButton.visible = curUIState == MainUIState.Normal & isCollectorsOpen;
        var jiBaoCollectors = ActivityModel.Ins.GetActivityByType(ActivityType.JIBaoCollectors);
        if (jiBaoCollectors != null && jiBaoCollectors.NowRemainTime > 0 && jiBaoCollectors.Ext4 != "2")
        {
            window.m_collectorsButton.m_timeText.text = FGUIUtils.FormatStringByLangID(77189,
                Utils.TimeFormatLeft(jiBaoCollectors.NowRemainTime));
            if (m_activityTimer == null)
            {
                m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, ActvityTimeDownCallBack);
            }
        }
        else
        {
            window.m_collectorsButton.m_timeText.text = "";
        }

        // Scans the type-0 activity list for the world boss config id and shows the left-list
        // entry only when it is found.
        var typeList = ActivityModel.Ins.getActivitiesListByType(0);
        var hasWorldBoss = false;
        for (int i = 0; i < typeList.Count; i++)
        {
            if (ActivityModel.Ins.GetDataById(typeList[i]).Id == 308)
            {
                hasWorldBoss = true;
                break;
            }
        }

        window.m_list_leftBtns.GetChild("WorldBossButton").visible = hasWorldBoss;
        UpdateTikTokReward();
    }

    /// <summary>
    /// Stops the activity countdown and sets it to null so the next countdown branch in
    /// UpdateActivityBtns starts a new one.
    /// </summary>
    void clearActivityTimer()
    {
        m_activityTimer.Stop();
        m_activityTimer = null;
    }

    /// <summary>
    /// Refreshes every countdown that is still running. loop stays true only if no timed activity
    /// remains, and then the timer stops itself. Each activity keeps the timer alive even if its
    /// button was never registered.
    /// </summary>
    void ActvityTimeDownCallBack(FixedTimer timer)
    {
        var loop = true;
        var activity = ActivityModel.Ins.GetActivityByType(ActivityType.LimitGift);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.LimitGift))
            {
                m_activityBtnCtrlList[ActivityType.LimitGift].m_timeText.text =
                    Utils.TimeHourMinuteSec(activity.NowRemainTime);
            }

            loop = false;
        }

        activity = ActivityModel.Ins.GetActivityByType(ActivityType.LimitRechargeGift);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.LimitRechargeGift))
            {
                m_activityBtnCtrlList[ActivityType.LimitRechargeGift].m_timeText.text =
                    Utils.TimeHourMinuteSec(activity.NowRemainTime);
            }

            loop = false;
        }

        activity = ActivityModel.Ins.GetActivityByType(ActivityType.LimitedTimeGiftNew);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.LimitedTimeGiftNew))
            {
                // Finds the earliest end time across both gift dictionaries, in milliseconds
                // divided down to seconds. The first entry seeds the value, and both maps are then
                // scanned for the minimum. For example, end times of 5,000,000, 3,000,000 and
                // 4,000,000 ms give 3000. With both maps empty the value stays 0.
                var maxTime = 0;
                foreach (var item in ActivityModel.Ins.Dic_PBLimitGiftInfo)
                {
                    maxTime = (int)(item.Value.EndTime / 1000);
                    break;
                }

                if (maxTime == 0)
                {
                    foreach (var item in ActivityModel.Ins.Dic_LimitGiftActivityInfo)
                    {
                        maxTime = (int)(item.Value.EndTime / 1000);
                        break;
                    }
                }

                foreach (var item in ActivityModel.Ins.Dic_PBLimitGiftInfo)
                {
                    if (maxTime > (int)(item.Value.EndTime / 1000))
                    {
                        maxTime = (int)(item.Value.EndTime / 1000);
                    }
                }

                foreach (var item in ActivityModel.Ins.Dic_LimitGiftActivityInfo)
                {
                    if (maxTime > (int)(item.Value.EndTime / 1000))
                    {
                        maxTime = (int)(item.Value.EndTime / 1000);
                    }
                }

                m_activityBtnCtrlList[ActivityType.LimitedTimeGiftNew].m_timeText.text =
                    FGUIUtils.FormatCountdown(maxTime, ZeroTimerManager.Ins.ServerTime);
                // Closes the entrance on the tick where the earliest end time equals the server
                // time.
                if (maxTime - ZeroTimerManager.Ins.ServerTime == 0)
                {
                    OpenOrCloseLimitedGiftEntrance(false);
                }
            }

            loop = false;
        }

        // Same rule as in UpdateActivityBtns: a weekly card with Ext2 "1" has its time text
        // cleared, and so does a missing one.
        activity = ActivityModel.Ins.GetActivityByType(ActivityType.WeeklyCard);
        if (activity != null && activity.Ext2 != "1")
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.WeeklyCard))
            {
                int timeStamp = 0;
                int.TryParse(activity.Ext1, out timeStamp);
                m_activityBtnCtrlList[ActivityType.WeeklyCard].m_timeText.text =
                    Utils.TimeHourMinuteSec(timeStamp - ZeroTimerManager.Ins.ServerTime);
            }

            loop = false;
        }
        else
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.WeeklyCard))
            {
                m_activityBtnCtrlList[ActivityType.WeeklyCard].m_timeText.text = "";
            }
        }

        activity = ActivityModel.Ins.GetActivityByType(ActivityType.HolidayGift);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.HolidayGift))
            {
                int time = 0;
                int.TryParse(activity.Ext3, out time);
                m_activityBtnCtrlList[ActivityType.HolidayGift].m_timeText.text =
                    Utils.LeftTimeStr(time, activity.UpdateTime, out time);
            }

            loop = false;
        }

        activity = ActivityModel.Ins.GetActivityByType(ActivityType.LotteryMonthCard);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.LotteryMonthCard))
            {
                m_activityBtnCtrlList[ActivityType.LotteryMonthCard].m_timeText.text =
                    Utils.TimeHourMinuteSec(activity.NowRemainTime);
            }

            loop = false;
        }

        activity = ActivityModel.Ins.GetActivityByType(ActivityType.ExclusiveVip);
        if (activity != null)
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.ExclusiveVip))
            {
                m_activityBtnCtrlList[ActivityType.ExclusiveVip].m_timeText.text =
                    Utils.TimeHourMinuteSec(activity.NowRemainTime);
            }

            loop = false;
        }

        if (ActivityModel.Ins.hasQuestActivity())
        {
            if (m_activityBtnCtrlList.ContainsKey(ActivityType.Quest))
            {
                m_activityBtnCtrlList[ActivityType.Quest].m_timeText.text =
                    Utils.TimeHourMinuteSec(ActivityModel.Ins.QuestRemainTime);
            }

            loop = false;
        }

        //集宝
        activity = ActivityModel.Ins.GetActivityByType(ActivityType.JIBaoCollectors);
        // An active collectors activity keeps the timer running. Otherwise the collectors time
        // text is cleared.
        if (activity != null && activity.NowRemainTime > 0 && activity.Ext4 != "2")
        {
            loop = false;
        }
        else
        {
            window.m_collectorsButton.m_timeText.text = "";
        }

        // Nothing timed remains, so the timer stops until UpdateActivityBtns finds a countdown
        // again.
        if (loop)
        {
            clearActivityTimer();
        }
    }

    /// <summary>
    /// Only the three gift types open a window when they are announced as new. Other types are
    /// ignored.
    /// </summary>
    void UpdateNewActivity(int actType)
    {
        var activityType = (ActivityType)actType;
        switch (activityType)
        {
            case ActivityType.LimitGift:
            case ActivityType.LimitedTimeGiftNew:
            case ActivityType.LimitRechargeGift:
                openLimitGift(activityType);

                break;
        }
    }

    /// <summary>
    /// Works out the window's visibility for the current state. isEnterBattle is true only when
    /// called from enterBattleNotice. During the call the state flags are already set, so
    /// RefreshView only reads them.
    /// </summary>
    private void RefreshView(bool isEnterBattle = false)
    {
        // In chief mode the task panel is always hidden. Otherwise it shows only outside battle.
        if (ChiefModel.Ins.CheckChief())
            window.m_cnt_task.visible = false;
        else
            window.m_cnt_task.visible = curUIState == MainUIState.Normal;

        var isCollectorsOpen = IsCollectorsOpen();
        window.m_collectorsButton.visible = curUIState == MainUIState.Normal & isCollectorsOpen;

        // The chief status view and the tribe info window are hidden while entering battle.
        // Outside battle they depend on the chief data and on whether the player is in the tribe.
        window.m_emiratesSupremacyView.visible = !isEnterBattle && CheckChief();
        UIWindowBase TribeInfoWin = Singleton<WindowManager>.Instance.GetWindow<ChiefFightMainInfoWindow>();
        if (TribeInfoWin != null)
            TribeInfoWin.UIView.visible = !isEnterBattle && ChiefModel.Ins.CheckInTribe();

        SetTribeMapState();

        refreshArray();
        refreshChatHeight();

        window.m_test.visible = curUIState == MainUIState.Normal && m_testShowGm;
        window.m_modelButton.visible = curUIState == MainUIState.Normal && m_testShowModel;

        // In battle the main buttons stay visible only when the player is watching a live battle,
        // not playing one back.
        var showMainBtns = curUIState == MainUIState.Normal ||
                           (SettingModel.Ins.IsWatchBattle && !SettingModel.Ins.IsPlaybackBattle);

        ShowMainBtns(showMainBtns);
        if (curUIState == MainUIState.EnterBattle)
        {
            window.m_exitWatchBattleBtn.visible = SettingModel.Ins.IsWatchBattle && !SettingModel.Ins.IsPlaybackBattle;
            window.m_changeBtn.visible = false;
        }
        else
        {
            window.m_autoBattleBtn.visible = false;
            window.m_autoMeetEnmeyBtn.visible = false;
            window.m_returnCmdBtn.visible = false;
            window.m_changeBtn.visible = false;
            window.m_exitWatchBattleBtn.visible = false;
            window.m_ctrl_meetEnemy.selectedIndex = 0;
        }

        // Outside battle a set moveState is flipped back to false.
        if (!isEnterBattle && moveState)
        {
            onClickChangeBtn();
        }
        
        OnIosJudge();
        // Each refresh requests the first-charge page and then works out the out-of-print button
        // again from the level.
        ProxyMgr.Ins.activityProxy.ReqFirstChargePage();
        UpdateOutOfPrintFirstRechargeButton();
    }

    /// <summary>
    /// Compares Level + Transmigration × 140 with the configured open level. For example, level 80
    /// with 1 transmigration counts as 220.
    /// </summary>
    void UpdateOutOfPrintFirstRechargeButton()
    {
        if ((PlayerModel.Ins.PlayerData.Level + PlayerModel.Ins.PlayerData.Transmigration * 140) <
            ConfigAllControlVO.exclusiveFirstChargeOpen)
        {
            window.m_list_topBtns.GetChild("OutOfPrintFirstRechargeButton").visible = false;
            return;
        }
        window.m_list_topBtns.GetChild("OutOfPrintFirstRechargeButton").visible = true;
    }

    /// <summary>
    /// The system switch is always shown. When the buttons should show, OnSwitch1BtnClick makes the
    /// lists follow the switch's selection and OnIosJudge reapplies the platform hides. Otherwise
    /// both main lists are hidden.
    /// </summary>
    void ShowMainBtns(bool isNomal)
    {
        window.m_btn_swicth1.visible = true;
        if (isNomal)
        {
            window.m_list_mainBtns1.visible = isNomal;
            OnSwitch1BtnClick();
            OnIosJudge();
        }
        else
        {
            window.m_list_mainBtns1.visible = false;
            window.m_list_mainBtns2.visible = false;
        }
    }

    /// <summary>
    /// When the buttons should show, the activity list follows the switch's current selection. When
    /// they should not, the switch is deselected first, which hides the activity list.
    /// </summary>
    void ShowAcivityBtns(bool isNomal)
    {
        window.m_btn_swicth2.visible = true;
        if (isNomal)
        {
            OnSwitch2BtnClick();
        }
        else
        {
            window.m_btn_swicth2.selected = false;
            OnSwitch2BtnClick();
        }
    }

    /// <summary>
    /// Role info updates during battle are ignored here. The battle HP and MP events drive that
    /// display instead.
    /// </summary>
    void onUpdatePlayerInfoBack()
    {
        if (!SettingModel.Ins.returnIsBattle())
        {
            UpdateRoleInfo();
        }
    }

    /// <summary>
    /// Refreshes the role panel, the exp bar and the level-gated top entries together. It also
    /// handles the buffs update event.
    /// </summary>
    void UpdateRoleInfo()
    {
        roleInfoCom?.UpdateRoleInfo();
        UpdateExp();
        UpdateTikTokReward();
        UpdateOutOfPrintFirstRechargeButton();
    }

    /// <summary>
    /// The bar's value is the current exp and its max is the exp config for the current level.
    /// Without a config row the bar keeps its old values.
    /// </summary>
    void UpdateExp()
    {
        var expVO = ConfigExpMgr.Ins.getVO(PlayerModel.Ins.PlayerData.Level);
        if (expVO != null)
        {
            window.m_bar_exp.value = PlayerModel.Ins.PlayerData.Exp;
            window.m_bar_exp.max = expVO.exp;
        }
    }

    void UpdatePetInfo()
    {
        roleInfoCom?.UpdateBattlePetInfo();
    }

    void UpdateBattleHpMp()
    {
        roleInfoCom?.UpdateBattleRoleHpMp();
    }

    void UpdateTaskList()
    {
        taskAndTeamView?.UpdateTaskList();
    }

    void UpdateCamp(ProtoVO.AckChiefMyInfo obj)
    {
        roleInfoCom?.UpdateCamp();
    }


    /// <summary>
    /// A null rank hides the chief status view. For each camp config of the reported type, the view
    /// shows if the player is on that camp's map, and the first match ends the scan. Otherwise an
    /// open view is closed.
    /// </summary>
    void CheckInfoChiefView(ProtoVO.AckChiefRank obj)
    {
        if (obj == null)
        {
            emiratesSupremacyView.m_ui.visible = false;
            return;
        }

        foreach (var item in ConfigcampNameMgr.GetIns().GetAllTab().Values)
        {
            if (item.camptype == obj.Type)
            {
                if (PlayerModel.Ins.PlayerData.SceneId == item.campmap)
                {
                    emiratesSupremacyView.Show(item.campmap);
                    return;
                }

                if (Singleton<WindowManager>.Instance.IsOpenWindow<EmiratesSupremacyView>())
                {
                    emiratesSupremacyView.Close();
                }
            }
        }
    }

    /// <summary>
    /// True only when both chief replies are present, the player's chief status is neither 0 nor 2,
    /// and the chief model confirms chief mode.
    /// </summary>
    bool CheckChief()
    {
        if (ChiefModel.Ins.ackChiefRank == null || ChiefModel.Ins.ackChiefMyInfo == null ||
            ChiefModel.Ins.ackChiefMyInfo.Status == 0 ||
            ChiefModel.Ins.ackChiefMyInfo.Status == 2 ||
            ChiefModel.Ins.CheckChief() == false)
            return false;

        return true;
    }

    /// <summary>
    /// Ignores map ids of 0 or less. In the Windows editor the id is appended for debugging, for
    /// example "(1001)". The map position and tribe layout are refreshed, and the quarterly battle
    /// button is hidden after leaving that battle map.
    /// </summary>
    void UpdateMapName(int mapId)
    {
        if (mapId <= 0)
        {
            return;
        }

        var mapVO = ConfigSceneMgr.Ins.getVO(mapId);
        string mapIdString = "";
        if (Application.platform == RuntimePlatform.WindowsEditor)
            mapIdString = "(" + mapId + ")";
        window.m_topPanel.m_topMapInfo.m_mapName.text = FGUIUtils.GetStringByLangID(mapVO.name, true) + mapIdString;
        UpdateMapPos();
        if (quarterlyBattleButton != null && quarterlyBattleButton.visible &&
            !ThingMgr.Ins.isQuarterlyGameBattleMap())
        {
            quarterlyBattleButton.visible = false;
        }

        SetTribeMapState();

        ThingMgr.Ins.updatePlayerData();
        OnIosJudge();
    }

    /// <summary>
    /// With the default -1 the tribe state comes from the chief model. Any other id is checked with
    /// ChiefUtils. Inside a tribe the top and left lists and the activity list are hidden, along
    /// with four named system buttons in both main lists. Outside, the lists come back and tribe
    /// info is cleared.
    /// </summary>
    void SetTribeMapState(int mapId = -1)
    {
        if (mapId == -1)
        {
            if (ChiefModel.Ins.CheckInTribe())
            {
                window.m_topPanel.m_topMapInfo.m_actCtr.selectedIndex = 1;
                window.m_list_topBtns.visible = window.m_list_leftBtns.visible = false;
                ShowAcivityBtns(false);

                var buttons1 = window.m_list_mainBtns1.GetChildren();
                foreach (var child in buttons1)
                {
                    if (child.name == "sysStallButton" || child.name == "sysFamilyButton" ||
                        child.name == "sysHandupButton" || child.name == "sysBuildButton")
                        child.visible = false;
                }

                var buttons2 = window.m_list_mainBtns2.GetChildren();
                foreach (var child in buttons2)
                {
                    if (child.name == "sysStallButton" || child.name == "sysFamilyButton" ||
                        child.name == "sysHandupButton" || child.name == "sysBuildButton")
                        child.visible = false;
                }
            }
            else
            {
                window.m_tribeClick.touchable = false;

                window.m_topPanel.m_topMapInfo.m_actCtr.selectedIndex = 0;
                window.m_list_leftBtns.visible = true;
                // Outside a tribe the top and activity lists show only in Normal state, while the
                // left list always shows.
                window.m_list_topBtns.visible = curUIState == MainUIState.Normal;
                ShowAcivityBtns(curUIState == MainUIState.Normal);
                ShowMainBtns(true);
                window.m_btn_swicth1.enabled = true;
                window.m_btn_swicth2.enabled = true;

                ThingMgr.Ins.HideAllPlayerTribeInfo();
            }

            // This branch returns early, so the two ResizeToFit calls at the end run only when an
            // explicit map id is passed.
            return;
        }
        else
        {
            if (ChiefUtils.CheckIsTribeMap(mapId))
            {
                window.m_topPanel.m_topMapInfo.m_actCtr.selectedIndex = 1;
                window.m_list_topBtns.visible = window.m_list_leftBtns.visible = false;

                ShowAcivityBtns(false);

                var buttons1 = window.m_list_mainBtns1.GetChildren();
                foreach (var child in buttons1)
                {
                    if (child.name == "sysStallButton" || child.name == "sysFamilyButton" ||
                        child.name == "sysHandupButton" || child.name == "sysBuildButton")
                        child.visible = false;
                }

                var buttons2 = window.m_list_mainBtns2.GetChildren();
                foreach (var child in buttons2)
                {
                    if (child.name == "sysStallButton" || child.name == "sysFamilyButton" ||
                        child.name == "sysHandupButton" || child.name == "sysBuildButton")
                        child.visible = false;
                }
            }
            else
            {
                window.m_tribeClick.touchable = false;

                window.m_topPanel.m_topMapInfo.m_actCtr.selectedIndex = 0;
                window.m_list_leftBtns.visible = true;
                window.m_list_topBtns.visible = true;

                ShowAcivityBtns(true);
                ShowMainBtns(true);

                ThingMgr.Ins.HideAllPlayerTribeInfo();
            }
        }

        window.m_list_mainBtns1.ResizeToFit();
        window.m_list_mainBtns2.ResizeToFit();
    }

    /// <summary>
    /// Writes the player's stored coordinates as "x,y". It does nothing before player data exists.
    /// </summary>
    void UpdateMapPos()
    {
        if (GlobalMgr.playerModel.PlayerData == null)
            return;

        var x = GlobalMgr.playerModel.PlayerData.Pox;
        var y = GlobalMgr.playerModel.PlayerData.Poy;

        window.m_topPanel.m_topMapInfo.m_mapPos.text = string.Format("{0},{1}", x, y);
    }

    void openGuide()
    {
        Singleton<WindowManager>.Instance.Open<NoviceDictionaryWindow>();
    }

    /// <summary>
    /// The same button opens the hang-up view or closes it, depending on whether it is already
    /// open.
    /// </summary>
    void openHangUpView()
    {
        if (!m_hangUpView.isOpen)
        {
            m_hangUpView.Show();
        }
        else
        {
            m_hangUpView.Close();
        }
    }

    void openBag()
    {
        Singleton<WindowManager>.Instance.Open<BagWindow>();
    }

    void openPet()
    {
        if (HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Pet, true))
        {
            Singleton<WindowManager>.Instance.Open<PetNewWindow>();
        }
       
    }

    void openSmithing()
    {
        Singleton<WindowManager>.Instance.Open<EquipSmithingWindow>();
    }

    void openStall()
    {
        Singleton<WindowManager>.Instance.Open<AuctionNewWindow>();
    }

    bool waitingPartner;

    /// <summary>
    /// Requests partner data only if the partner function is unlocked, and ignores clicks while a
    /// request is pending. The window opens in onPartnerCallBack when PartnerList_Update arrives.
    /// </summary>
    void openPartner()
    {
        if (!HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Partner, true))
            return;

        if (waitingPartner)
        {
            return;
        }

        waitingPartner = true;
        ProxyMgr.Ins.partnerProxy.ReqPartner();
    }

    /// <summary>
    /// Opens the partner window only for a request made by openPartner. Other partner list updates,
    /// such as the one Init triggers, only clear nothing and return.
    /// </summary>
    private void onPartnerCallBack()
    {
        if (waitingPartner)
        {
            waitingPartner = false;

            Singleton<WindowManager>.Instance.Open<PartnerWindow>();
        }
    }

    void openSetting()
    {
        Singleton<WindowManager>.Instance.Open<SystemSettingWindow>();
    }

    void openWatchBattle()
    {
        Singleton<WindowManager>.Instance.Open<WatchBattleListWindow>();
    }

    void openAttrisShow()
    {
        Singleton<WindowManager>.Instance.Open<NatureAttrisWindow>();
    }

    void openShop()
    {
        Singleton<WindowManager>.Instance.Open<ShopWindow>();
    }

    void openMarket()
    {
        Singleton<WindowManager>.Instance.Open<MarketWindow>();
    }

    void openRanking()
    {
        Singleton<WindowManager>.Instance.Open<RankingAchievementWindow>();
    }

    /// <summary>
    /// While the boss badge shows stage 2 or 3, the family button requests the boss auction
    /// allocation panel instead. Otherwise it requests the family list when the player has no
    /// family (FamilyId 0) or the player's own family info.
    /// </summary>
    void openFamily()
    {
        UI_ButtonMainCityCommon famliyBtn = window.m_list_mainBtns2.GetChild("sysFamilyButton") as UI_ButtonMainCityCommon;
        if (famliyBtn.m_ctrlFamilyBoss.selectedIndex == 1)
        {
            if (famliyBtn.m_familyBossBtn.m_stageCon.selectedIndex == 2 || famliyBtn.m_familyBossBtn.m_stageCon.selectedIndex == 3)
            {
                ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocatePanel();
                return;
            }
        }

        if (PlayerModel.Ins.PlayerData.FamilyId == 0)
        {
            ProxyMgr.Ins.familyProxy.ReqAllFamilyList();
        }
        else
        {
            ProxyMgr.Ins.familyProxy.ReqMyFamilyInfo();
        }
    }

    void openPreferential()
    {
        Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>();
    }

    void openVip()
    {
        Singleton<WindowManager>.Instance.Open<VipWindow>();
    }

    void openServerExp()
    {
        Singleton<WindowManager>.Instance.Open<LimitActivitiesWindow>(0);
    }

    /// <summary>
    /// A team member who follows the leader cannot open the world map. A tip is shown instead.
    /// </summary>
    void openWordMap()
    {
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520323);
            return;
        }

        Singleton<WindowManager>.Instance.Open<WorldMapWindow>();
    }

    void openTribeMap()
    {
        Singleton<WindowManager>.Instance.Open<ChiefMapWindow>();
    }


    void openPlayerInfoCard()
    {
        Singleton<WindowManager>.Instance.Open<RoleDetailsWindow>(new object[]
        {
            FriendModel.Ins.GetSearchPlayer()
        });
    }

    void openMonthlyCard()
    {
    }

    /// <summary>
    /// Below the configured quiz level only a tip is shown. Otherwise the questions are requested
    /// with the true flag.
    /// </summary>
    void openAnwser()
    {
        if (PlayerModel.Ins.GetPlayerLevel() < ConfigAllControlVO.QuestionLevelopen)
        {
            TipsMgr.Ins.ShowLanguageTips(520084);
        }
        else
        {
            ProxyMgr.Ins.activityProxy.ReqQuestions(true);
        }
    }

    void openLimitGift(ActivityType activityType)
    {
        if (ConfigServiceMgr.Ins.IsIosCopyrighted())
        {
            return;
        }
        
        switch (activityType)
        {
            case ActivityType.HolidayGift:
                var activityInfo = ActivityModel.Ins.GetActivityByType(activityType);

                if (activityInfo == null)
                {
                    return;
                }

                ProxyMgr.Ins.activityProxy.ReqActivityInfo(activityInfo.ConfigId, (int)activityType);

                // borncenter is read as x then y, so the NPC config needs at least two entries
                // there.
                var vo = ConfigNpcMgr.Ins.getVO(104400);
                if (vo != null)
                {
                    AutoMove(vo.floorid, vo.borncenter[0], vo.borncenter[1]);
                }
                break;
            case ActivityType.LimitedTimeGiftNew:
                Singleton<WindowManager>.Instance.Open<LimitedTimeGiftNewWindow>();
                break;
            default:
                Singleton<WindowManager>.Instance.Open<LimitedTimeGiftNewWindow>();
                break;
        }
    }

    void openBattleRecord()
    {
        Singleton<WindowManager>.Instance.Open<BattleRecordWindow>();
    }

    void openCopy()
    {
        Singleton<WindowManager>.Instance.Open<DungeonWindow>();
    }

    void openDailyActivities()
    {
        Singleton<WindowManager>.Instance.Open<DailyActivitiesWindow>();
    }

    void openTreasureView()
    {
        TipsMgr.Ins.ShowLanguageTips(150049);
    }

    void openSignView()
    {
        Singleton<WindowManager>.Instance.Open<WelfareWindow>(0);
    }

    void openLimitActivityView()
    {
        Singleton<WindowManager>.Instance.Open<LimitActivityWindow>();
    }

    void openQuarterlyGame()
    {
        Singleton<WindowManager>.Instance.Open<QuarterlyGameEventsWindow>();
    }

    void openGoldGame()
    {
        Singleton<WindowManager>.Instance.Open<GlodCupWindow>();
    }

    void judgeQuarterlyGameBattle(ProtoVO.AckQuarterPlayerReport data)
    {
        if (data != null && quarterlyBattleButton != null)
        {
            if (ThingMgr.Ins.isQuarterlyGameBattleMap())
            {
                quarterlyBattleButton.visible = true;
                quarterlyBattleButton.m_titleIcon.selectedIndex = 31 + data.FightType;
            }
            else
            {
                if (quarterlyBattleButton.visible)
                {
                    quarterlyBattleButton.visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Followers in a team get a tip. Otherwise the player auto-moves to the NPC of this activity.
    /// </summary>
    void openQualifyingGame()
    {
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520354);
            return;
        }

        FGUIUtils.AutoMoveNPCPos(303000);
    }

    void openFamilyBattle()
    {
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520354);
            return;
        }

        FGUIUtils.AutoMoveNPCPos(116100);
    }

    void openDargonActivity()
    {
        ProxyMgr.Ins.dragonProxy.ReqDragonInfo();
    }

    void openOnePiecsBoss()
    {
        ProxyMgr.Ins.activityProxy.ReqLuckyCashBossList();
    }

    void openBrawIPK()
    {
        Singleton<WindowManager>.Instance.Open<BrawIPKWindow>();
    }


    /// <summary>
    /// The state change comes first so that RefreshView reads EnterBattle. The top map info is
    /// hidden last because RefreshView does not manage it.
    /// </summary>
    void enterBattleNotice()
    {
        curUIState = MainUIState.EnterBattle;
        RefreshView(true);
        window.m_topPanel.m_topMapInfo.visible = false;
    }

    /// <summary>
    /// Returns to Normal, refreshes, and then replays the current scene's background music when its
    /// config sets a positive music id.
    /// </summary>
    void exitBattleNotice()
    {
        curUIState = MainUIState.Normal;
        RefreshView();

        int sceneId = GameSceneMgr.Ins.SceneId;
        var vo = ConfigSceneMgr.Ins.getVO(sceneId);
        if (vo != null)
        {
            var musicId = vo.music;
            if (musicId > 0)
            {
                GlobalMgr.sceneMgr.PlayBgm(musicId);
            }
        }

        window.m_topPanel.m_topMapInfo.visible = true;

        // Outside battle, the meet-enemy controller mirrors the auto meet-enemy setting.
        window.m_ctrl_meetEnemy.selectedIndex = SettingModel.Ins.IsAutoMeetEnemy ? 1 : 0;
    }

    /// <summary>
    /// At command time the system switch is disabled and the activity list and battle control
    /// buttons are hidden until battleCommandEnd shows them again.
    /// </summary>
    void battleCommandStart()
    {
        var showMainBtns = curUIState == MainUIState.Normal ||
                           (SettingModel.Ins.IsWatchBattle && !SettingModel.Ins.IsPlaybackBattle);

        ShowMainBtns(showMainBtns);
        window.m_btn_swicth1.enabled = false;
        window.m_btn_swicth2.enabled = true;
        window.m_list_activityBtns.visible = false;

        window.m_autoBattleBtn.visible = false;
        window.m_autoMeetEnmeyBtn.visible = false;
        window.m_returnCmdBtn.visible = false;
        window.m_changeBtn.visible = false;
        window.m_ctrl_meetEnemy.selectedIndex = 0;
    }

    /// <summary>
    /// Ignored while watching or playing back a battle. Otherwise it runs when the battle manager's
    /// UI button state is not 1, or when tag is 1. It then restores the switches and shows the
    /// auto-battle button with its current setting, plus the meet-enemy button when auto meet is
    /// on.
    /// </summary>
    void battleCommandEnd(int tag)
    {
        Log.Zero2("---battleCommandEnd:" + tag);
        if (!SettingModel.Ins.IsWatchBattle && !SettingModel.Ins.IsPlaybackBattle)
        {
            if (Hot_BattleMgr.Ins.UIBtnState != 1 || tag == 1)
            {
                ShowMainBtns(true);
                window.m_btn_swicth1.enabled = true;
                window.m_btn_swicth2.enabled = true;
                window.m_changeBtn.visible = false;
                window.m_autoBattleBtn.visible = true;
                var isAutoBtn = SettingModel.Ins.IsAutoFight;

                window.m_autoBattleBtn.m_openAuto.selectedIndex = isAutoBtn ? 1 : 0;

                var isAutoMeet = SettingModel.Ins.IsAutoMeetEnemy;
                window.m_autoMeetEnmeyBtn.visible = isAutoMeet;
                window.m_ctrl_meetEnemy.selectedIndex = 0;
                window.m_returnCmdBtn.visible = false;
            }
        }
    }

    void setCacelBattleCmdBtnStatus()
    {
        window.m_returnCmdBtn.visible = false;
        if (window.m_returnCmdBtn.visible)
        {
            battleCommandEnd(2000);
        }
    }

    /// <summary>
    /// Handles AutoBattleSet. The button's controller shows 1 when auto battle is on.
    /// </summary>
    void autoBattleEvent(bool isAuto)
    {
        window.m_autoBattleBtn.m_openAuto.selectedIndex = isAuto ? 1 : 0;
    }

    /// <summary>
    /// In battle the meet-enemy button shows when auto meet is on. Outside battle only the
    /// controller reflects the setting.
    /// </summary>
    void autoMeetEnemyEvent()
    {
        if (curUIState == MainUIState.EnterBattle)
        {
            var isAutoMeet = SettingModel.Ins.IsAutoMeetEnemy;
            window.m_autoMeetEnmeyBtn.visible = isAutoMeet;
            window.m_ctrl_meetEnemy.selectedIndex = 0;
        }
        else
        {
            window.m_ctrl_meetEnemy.selectedIndex = SettingModel.Ins.IsAutoMeetEnemy ? 1 : 0;
        }
    }

    /// <summary>
    /// Flips moveState. RefreshView calls this to reset a set flag when it runs outside battle.
    /// </summary>
    void onClickChangeBtn()
    {
        moveState = !moveState;
    }

    /// <summary>
    /// Asks the battle manager first and shows a tip if auto battle is not allowed. Otherwise it
    /// requests the opposite of the current setting, and the button updates later through
    /// autoBattleEvent.
    /// </summary>
    void onAutoBattleBtn()
    {
        if (!Hot_BattleMgr.Ins.CheckAutoBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(10086042);
            return;
        }

        var isAuto = SettingModel.Ins.IsAutoFight;
        Singleton<BattleProxy>.Instance.ReqBattleAuto(!isAuto);
    }

    void onAutoMeetEnmeyBtn()
    {
        Singleton<BattleProxy>.Instance.ReqAutoEnemy(false);
    }

    void onCacelBattleCmdBtn()
    {
        Hot_BattleMgr.Ins.cancelBattleMes();
    }

    void onExitWatchBattle()
    {
        Singleton<BattleProxy>.Instance.ReqExitWatchBattle();
    }

    void openViewModelLook()
    {
        Singleton<WindowManager>.Instance.Open<TestModelWindow>();
    }

    /// <summary>
    /// Resets the play settings before starting so that a repeated level-up replays from the first
    /// frame. The role panel plays its own animation at the same time.
    /// </summary>
    void playLvUpAni()
    {
        window.m_ani_lv_up_map.visible = true;
        window.m_ani_lv_up_map.SetPlaySettings(0, -1, 1, 0);
        window.m_ani_lv_up_map.playing = true;
        roleInfoCom?.PlayLvUpAni();
    }

    void playEndLvUpAni()
    {
        window.m_ani_lv_up_map.visible = false;
    }

    /// <summary>
    /// The controller shows 0 while moving and 1 when stopped.
    /// </summary>
    void playPathAuto(bool isMove)
    {
        window.m_findingCtrl.selectedIndex = isMove ? 0 : 1;
    }

    void playTipsAni()
    {
        roleInfoCom?.PlayTipsAni();
    }

    void hideTipsAni()
    {
        roleInfoCom?.HideTipsAni();
    }

    /// <summary>
    /// Routes the three role UI event types to the level-up, show-tip and hide-tip animations.
    /// Other types are ignored.
    /// </summary>
    void MainCityUpdateUIEvent(MainCityUpdateUIEventType eventType)
    {
        switch (eventType)
        {
            case MainCityUpdateUIEventType.SHOW_ROLE_LV_UP_ANI:
                playLvUpAni();
                break;
            case MainCityUpdateUIEventType.SHOW_ROLE_INFO_TIPS:
                playTipsAni();
                break;
            case MainCityUpdateUIEventType.HIDE_ROLE_INFO_TIPS:
                hideTipsAni();
                break;
        }
    }

    /// <summary>
    /// When the player reaches a target point, the will-use list is searched for a treasure map
    /// item of the "Item_usePercious" faction that lies on this map within 1 tile of the point. The
    /// first match is used once. The sprite guide event fires only when the list is not empty.
    /// </summary>
    void MapTargetPointEvent(int mapId, int x, int y)
    {
        if (BagModel.Ins.GetWillUseBagItems() == null || BagModel.Ins.GetWillUseBagItems().Count == 0)
        {
            return;
        }

        BagItem bagItem = null;
        for (int i = 0; i < BagModel.Ins.GetWillUseBagItems().Count; i++)
        {
            var item = BagModel.Ins.GetWillUseBagItems()[i];

            if (item.Config.factionName == "Item_usePercious")
            {
                bagItem = BagModel.Ins.GetBagItemById(item.Id);
                // The item is looked up again in the bag by id, so an entry no longer in the bag
                // is skipped.
                if (bagItem != null && bagItem.MapId == mapId &&
                    Utils.IsAround(new Vector2Int(bagItem.MapX, bagItem.MapY), new Vector2Int(x, y), 1))
                {
                    ProxyMgr.Ins.bagProxy.ReqUseItem(bagItem.Id, bagItem.Index, 1);
                    Log.Zero1("使用宝图+" + i);
                    break;
                }
            }
        }

        SpriteGuideModel.Ins.HandleSpriteGuideEvent(SpriteGuideType.TaskAfterNoActionAndDarkMole);
    }

    /// <summary>
    /// Stores the tip data on the bubble and shows it. A null tip is ignored and leaves any current
    /// bubble as it is.
    /// </summary>
    private void refreshEffectTips(EffectTipsData data)
    {
        if (data == null)
        {
            return;
        }

        var tipsData = data;
        window.m_cnt_effect_tips.data = tipsData;
        window.m_cnt_effect_tips.visible = true;
    }

    /// <summary>
    /// In battle a tip is shown instead of acting. Outside battle team apply and team invite tips
    /// open the matching team window. The bubble hides after every click.
    /// </summary>
    void onClickEffectTips(EventContext context)
    {
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
        }
        else
        {
            var tipsData = (context.sender as GButton).data as EffectTipsData;
            if (tipsData != null)
            {
                switch (tipsData.TipsType)
                {
                    case EffectTipsType.TeamApply:
                        Singleton<WindowManager>.Instance.Open<TeamMemberListWindow>(1);
                        break;
                    case EffectTipsType.TeamInvite:
                        Singleton<WindowManager>.Instance.Open<TeamListWindow>(1);
                        break;
                }
            }
        }

        window.m_cnt_effect_tips.visible = false;
    }

    void ResizeByVisiableItem(GList list, Transition hide = null, Transition show = null, bool isshade = true)
    {
        list.ResizeToFit();
        if (hide != null)
            hide.SetValue("hide", list.width + 10, 95);
        if (show != null)
            show.SetValue("show", list.width + 10, 95);
    }

    /// <summary>
    /// Stops the status timer so Show can start a new one, and the family boss's countdown, and
    /// removes the stage touch handlers added in Show.
    /// </summary>
    public override void Close()
    {
        // Setting the timer to null lets the next Show start a new status timer.
        if (m_systemInfoTimer != null)
        {
            m_systemInfoTimer.Stop();
            m_systemInfoTimer = null;
        }
        clearTimer();

        Stage.inst.onTouchBegin.Remove(onTouchBegin);
        Stage.inst.onTouchMove.Remove(onTouchMove);
        Stage.inst.onTouchEnd.Remove(onTouchEnd);

        Singleton<WindowManager>.Instance.Close<SpineGuideWindow>();

        base.Close();
    }

    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);
    }

    /// <summary>
    /// Clears the role panel reference so later ?. calls on it do nothing.
    /// </summary>
    public override void OnDestroy()
    {
        roleInfoCom = null;

        base.OnDestroy();
    }

    /// <summary>
    /// Applies the platform and channel hides. Callers run it after their own visibility changes so
    /// that these hides take effect last. The community button follows the system switch only when
    /// the invite activity is on and the channel is not 2004. Later checks can still hide it.
    /// </summary>
    public override void OnIosJudge()
    {
        window.m_list_activityBtns.GetChild("btnJune").visible = false;
        if (ConfigServiceMgr.Ins.IsShowInviteActivity(Application.identifier) && Runtime.Ins.Channel != 2004)
            window.m_list_mainBtns2.GetChild("sysComunityButton").visible = window.m_btn_swicth1.selected;
        else
            window.m_list_mainBtns2.GetChild("sysComunityButton").visible = false;

        if (SDKManager.Ins.IsForeignOrArea())
        {
            window.m_list_mainBtns2.GetChild("sysComunityButton").visible = false;
        }

        window.m_btn_ios_judge_setting.visible = false;
        if (ConfigServiceMgr.Ins.IsIosCopyrighted())
        {
            window.m_list_activityBtns.GetChild("luckLotteryButton").visible = false;
            window.m_list_activityBtns.GetChild("chiefButton").visible = false;
            window.m_list_activityBtns.GetChild("tribeButton").visible = false;
            window.m_list_mainBtns2.GetChild("sysComunityButton").visible = false;
        }

        if (ConfigServiceMgr.Ins.IsNewIosCopyrighted())
        {
            window.m_list_mainBtns2.GetChild("sysComunityButton").visible = false;
        }

        // The remaining hides apply only in iOS judge mode. That mode also shows the recharge
        // button and disables the collectors button.
        if (!ConfigServiceMgr.Ins.IsIosJudge())
            return;

        window.m_list_activityBtns.visible = false;
        window.m_list_topBtns.visible = false;
        window.m_topPanel.visible = false;
        window.m_btn_swicth2.visible = false;
        window.m_list_leftBtns.visible = false;
        window.m_btn_recharge.visible = true;
        window.m_collectorsButton.enabled = false;
        window.m_list_mainBtns2.GetChild("sysComunityButton").visible = false;
        window.m_list_mainBtns2.GetChild("sysRankButton").visible = false;
        window.m_list_mainBtns2.GetChild("sysPartherButton").visible = false;
        window.m_list_mainBtns2.GetChild("sysFamilyButton").visible = false;
        window.m_list_mainBtns1.GetChild("sysLookButton").visible = false;
        window.m_list_mainBtns1.GetChild("sysContestButton").visible = false;
        window.m_list_mainBtns1.GetChild("sysFriendButton").visible = false;
        window.m_list_mainBtns1.GetChild("sysHandupButton").visible = false;
    }

    void ServiceGroupsIsRead(bool isRead)
    {
        SDKManager.Ins.IsForeignOrArea();
    }

    /// <summary>
    /// Outside the foreign or area build, the SDK's community state drives the red point of the
    /// community button.
    /// </summary>
    void CommunityState(bool isRed)
    {
        if (SDKManager.Ins.IsForeignOrArea())
            return;
        var btn = (UI_ButtonMainCityCommon)window.m_list_mainBtns2.GetChild("sysComunityButton");
        btn.m_redPoint.visible = isRed;
    }

    /// <summary>
    /// Runs every 5 seconds and once from Show. It updates the server name, clock, battery and
    /// network indicators, and every 60 counted seconds asks the SDK for unread groups and red
    /// dots. Every 180 it sends a heartbeat.
    /// </summary>
    void updateSystemInfo(Zero.FixedTimer fixedTimer = null)
    {
        var info = window.m_topPanel.m_cnt_system_info;
        info.m_txt_map_name.text = PlayerModel.Ins.PlayerData.ServerName;
        info.m_txt_time.text = System.DateTime.Now.ToShortTimeString().ToString();

        if (Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsPlayer)
        {
            info.m_bar_bettery.value = 100;
        }
        else
        {
            // On non-Windows platforms the SDK battery level is scaled by 100 for the bar. On
            // Windows the bar is fixed at 100.
            info.m_bar_bettery.value = SDKManager.Ins.BatteryLevel() * 100;
        }

        info.m_ctrl_network.selectedIndex = SDKManager.Ins.NetworkType();

        info.m_bar_bettery.m_textCtr.selectedIndex = SDKManager.Ins.BatteryStatus() == BatteryStatus.Charging ? 1 : 0;

        // For example, the counter runs 5, 10, ... 60, which triggers a poll, then on to 180,
        // which polls and sends a heartbeat. After that it resets to 5, so the next 60 arrives
        // after 11 more calls.
        mCountTimes += 5;
        if (ConfigServiceMgr.Ins.IsShow(Application.identifier))
        {
            if (mCountTimes % 60 == 0)
            {
                if (!Singleton<WindowManager>.Instance.IsOpenWindow<CustomerServiceWindow>())
                {
                    SDKManager.Ins.GetAllGroupIsUnRead();
                }

                if (Application.platform == RuntimePlatform.WindowsEditor ||
                    Application.platform == RuntimePlatform.WindowsPlayer ||
                    ConfigServiceMgr.Ins.IsShowInviteActivity(Application.identifier))
                {
                    SDKManager.Ins.IsShowRedDot();
                }
            }
        }

        if (mCountTimes % 180 == 0)
        {
            // The heartbeat callback requests a client quit and logs out of the SDK whenever
            // Heartbeat invokes it.
            SDKManager.Ins.Heartbeat((ret, content) =>
            {
                GlobalMgr.proxyMgr.loginProxy.ReqClientQuit();
                SDKManager.Ins.LoginOut(false);
            });
            mCountTimes = 5;
        }
    }

    /// <summary>
    /// Works only in auto-dig mode and when the player is not a following team member. If the first
    /// queued treasure item is on the same map as the dig item, the player keeps moving to the
    /// queued item. Otherwise the dig item is queued and becomes the move target.
    /// </summary>
    void AutoDigTreasure()
    {
        if (!CommonModel.Ins.IsAutoDigTreasure)
            return;

        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520323);
            return;
        }

        var digTreasureItem = CommonModel.Ins.GetDigTreasureItem();
        if (digTreasureItem == null)
        {
            return;
        }

        if (digTreasureItem != null && digTreasureItem.MapId > 0)
        {
            BagItem bagItem = null;
            if (BagModel.Ins.GetWillUseBagItems().Count > 0)
            {
                bagItem = BagModel.Ins.GetWillUseBagItems()[0];
            }

            if (bagItem != null && bagItem.MapId == digTreasureItem.MapId)
            {
                // 正在移动
                GameSceneMgr.Ins.AutoMove(bagItem.MapId, bagItem.MapX, bagItem.MapY);
            }
            else
            {
                BagModel.Ins.AddWillUseBagItems(digTreasureItem);
                GameSceneMgr.Ins.AutoMove(digTreasureItem.MapId, digTreasureItem.MapX, digTreasureItem.MapY);
            }
        }
    }

    /// <summary>
    /// State 1 hides the chat panel, and on the Windows player moves the level-up animation to x
    /// 875. Any other state shows the chat and centres the animation at half the window width.
    /// </summary>
    void HideChatInfo(int state)
    {
        if (state == 1)
        {
            if (Application.platform == RuntimePlatform.WindowsPlayer)
                window.m_ani_lv_up_map.x = 875f;

            window.m_chatInfo.visible = false;
        }
        else
        {
            if (Application.platform == RuntimePlatform.WindowsPlayer)
                window.m_ani_lv_up_map.x = Singleton<WindowManager>.Instance.Width / 2;
            
            window.m_chatInfo.visible = true;
        }
    }

    /// <summary>
    /// The desktop entry is always hidden. The sidebar entry shows from the configured social
    /// level.
    /// </summary>
    void UpdateTikTokReward()
    {
        this.window.m_list_topBtns.GetChild("desktopButton").visible = false;
        this.window.m_list_topBtns.GetChild("sidebarButton").visible = false;

        if (PlayerModel.Ins.PlayerData.Level >= ConfigAllControlVO.SocialOpenLevel)
        {
            this.window.m_list_topBtns.GetChild("sidebarButton").visible = true;
        }
    }

    /// <summary>
    /// Hides or shows the main HUD parts together from the chat model's flag. OnIosJudge then
    /// reapplies the platform hides that a show could have undone.
    /// </summary>
    void UpdateHideChatUI()
    {
        window.m_list_leftBtns.visible = !ChatModel.Ins.HideMainUI;
        window.m_list_activityBtns.visible = !ChatModel.Ins.HideMainUI;
        window.m_list_topBtns.visible = !ChatModel.Ins.HideMainUI;
        window.m_btn_swicth2.visible = !ChatModel.Ins.HideMainUI;
        window.m_btn_swicth1.visible = !ChatModel.Ins.HideMainUI;
        window.m_roleInfoView.visible = !ChatModel.Ins.HideMainUI;
        window.m_cnt_task.visible = !ChatModel.Ins.HideMainUI;
        window.m_list_mainBtns1.visible = !ChatModel.Ins.HideMainUI;
        window.m_list_mainBtns2.visible = !ChatModel.Ins.HideMainUI;
        window.m_collectorsButton.visible = !ChatModel.Ins.HideMainUI;
        OnIosJudge();
    }

    /// <summary>
    /// Needs the LimitedTimeGiftNew entry, which exists only if InitListBtns reached id 511.
    /// Closing the entrance also shows a word tip.
    /// </summary>
    void OpenOrCloseLimitedGiftEntrance(bool isOpen)
    {
        if (isOpen)
        {
            this.m_activityBtnCtrlList[ActivityType.LimitedTimeGiftNew].visible = true;
        }
        else
        {
            this.m_activityBtnCtrlList[ActivityType.LimitedTimeGiftNew].visible = false;
            TipsMgr.Ins.ShowTips(ConfigTipMgr.Ins.getTips(38006), TipsViewType.WordTips);
        }
    }

    /// <summary>
    /// Overrides the level-only result from UpdateOutOfPrintFirstRechargeButton. The button shows
    /// only while the first charge is not done and the weighted level (Level + Transmigration ×
    /// 140) has reached the open level.
    /// </summary>
    void AllRewardsClaimed()
    {
        UpdateOutOfPrintFirstRechargeButton();

        var playerLv = PlayerModel.Ins.PlayerData.Level + PlayerModel.Ins.PlayerData.Transmigration * 140;
        if (!ActivityModel.Ins.IsDoneFirstCharge && playerLv >= ConfigAllControlVO.exclusiveFirstChargeOpen)
        {
            window.m_list_topBtns.GetChild("OutOfPrintFirstRechargeButton").visible = true;
        }
        else
        {
            window.m_list_topBtns.GetChild("OutOfPrintFirstRechargeButton").visible = false;
        }
    }
    void initTestInfo()
    {

    }

    /// <summary>
    /// The test battle button is hidden at startup.
    /// </summary>
    void initTestBtn()
    {
        window.m_testBattleBtn.visible = false;
    }

    /// <summary>
    /// The same GM button opens the GM window or closes it if it is already open.
    /// </summary>
    void OpenGm()
    {
        if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(TestGMWindow)))
        {
            Singleton<WindowManager>.Instance.Close<TestGMWindow>();
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<TestGMWindow>(); 
        }
    }

    void testExitBattle()
    {
        window.m_testBattleBtn.text = "测试战斗";
    }

    void testBattle()
    {
        Log.Zero2("点击测试战斗@@@@@@@@@@@@@@@@@");
        isBattle = !isBattle;
        if (isBattle)
        {
            window.m_testBattleBtn.text = "战斗中...";
            Singleton<BattleProxy>.Instance.testEnterBattle();
        }
        else
        {
            window.m_testBattleBtn.text = "测试战斗";
        }
    }

    void showGm(int state)
    {
        
    }

    void sendGM()
    {
        var gmStr = window.m_input_gm.text;
        Log.Zero2("GM命令====" + gmStr);
        if (gmStr.Contains("@recharge"))
        {
            var strList = gmStr.Split(',');
            int id;
            if (strList.Length == 2 && int.TryParse(strList[1], out id))
            {
                ProxyMgr.Ins.activityProxy.ReqPayTest(id);
            }
        }
        else
        {
            ProxyMgr.Ins.thingProxy.ReqChat(gmStr);
        }
    }

    /// <summary>
    /// The lottery red point is hidden as soon as the button is clicked, before the window opens.
    /// </summary>
    void openLuckLottery(GButton btn)
    {
        btn.GetChild("redPoint").visible = false;
        Singleton<WindowManager>.Instance.Open<LuckLotteryWindow>();
    }

    void openChief()
    {
        Singleton<WindowManager>.Instance.Open<EmiratesSupremacyWindow>();
    }

    void openTribe()
    {
        Singleton<WindowManager>.Instance.Open<ChiefFightWindow>();
    }

    void openAnniversary()
    {
        Singleton<WindowManager>.Instance.Open<AnniversaryReacllWindow>();
    }

    void openPetExchangeWindow()
    {
        Singleton<WindowManager>.Instance.Open<PetExchangeWindow>();
    }

    void openSuperVip()
    {
        if (ActivityModel.Ins.GetVipRechargeAmount() < 800)
        {
            Singleton<WindowManager>.Instance.Open<SuperVipWindow>();
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<SuperVipGetWindow>();
        }
    }

    void openOtherServerCommunity()
    {
        Singleton<WindowManager>.Instance.Open<OtherServerCommunityWindow>();
    }

    void openChronicle()
    {
        Singleton<WindowManager>.Instance.Open<ChronicleWindow>();
    }

    /// <summary>
    /// Returns early if the window is already open, so the automatic open in UpdateActivityBtns and
    /// a click cannot stack two windows.
    /// </summary>
    void openExclusiveVip()
    {
        if (Singleton<WindowManager>.Instance.IsOpenWindow(nameof(ExclusiveVipWindow)))
        {
            return;
        }

        Singleton<WindowManager>.Instance.Open<ExclusiveVipWindow>();
    }

    /// <summary>
    /// Event 0 makes the webview mask ignore touches and event 1 makes it take them. Other ids
    /// change nothing.
    /// </summary>
    void WebviewEventFunc(int eventId)
    {
        switch (eventId)
        {
            case 0:
                window.m_webviewMask.touchable = false;
                break;
            case 1:
                window.m_webviewMask.touchable = true;
                break;
        }
    }

    /// <summary>
    /// One countdown timer shared by every activity button. Each branch that needs it starts it
    /// only when it is null, and ActvityTimeDownCallBack stops it once nothing is counting down.
    /// </summary>
    Zero.FixedTimer m_activityTimer;
    private Zero.FixedTimer m_systemInfoTimer;

    bool m_mapState = false;

    /// <summary>
    /// Toggled by onClickChangeBtn. RefreshView resets it to false outside battle.
    /// </summary>
    bool moveState = false;
    bool m_testShowGm = false;
    bool m_testShowModel = false;
    bool isBattle = false;
}
