/*
 * Runs the pet test tab inside DungeonWindow: the floor list, the chosen floor's rewards and boss
 * details, the pet slots and an activity countdown. Server data arrives in RefreshView through the
 * Dungeon_PetTestMain_Update event. RefreshView sets the current floor and reward from
 * cmdInfo.Layer, then RefreshList sets the list counts and fires the current floor row's click, so
 * SelectLevel and RefreshBossInfo run without a tap. The challenge button scrolls to the current
 * floor and starts the battle either at once or when scrolling ends, with isClick carrying the
 * request. A one-second repeating timer counts down cmdInfo.Cd in milliseconds.
 */
using System;
using UI_Public;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_Dungeon;
using Zero;
using BrinoVex;
using ProtoVO;
using ILGame;
using System.Text;

public class PetTestPageView : UIViewBase
{
    private DungeonWindow m_mainView;

    private UI_PetTestPage m_view;

    /// <summary>
    /// Floor configs sorted with SortPetTestLevelCfg; list indices match the rows of m_levelList.
    /// </summary>
    private List<ConfigPetTestVO> levelDataList;

    private AckPetTestInfo cmdInfo;

    /// <summary>
    /// Looked up by key layer + 1 in GetRewardByLevel.
    /// </summary>
    private Dictionary<int, ConfigPetTestRewardVO> levelDataRewardDic;

    /// <summary>
    /// Looked up by key layer + 1 in GetLevelByLevel.
    /// </summary>
    private Dictionary<int, ConfigPetTestVO> levelDataDic;

    private ConfigPetTestRewardVO currentReward;

    private ConfigPetTestVO currentLevel;

    /// <summary>
    /// Created once by AddAnimator; later boss changes only switch its animation.
    /// </summary>
    private UIModel _uiModel;

    private StringBuilder attrStr = new StringBuilder();

    private int maxNum;

    private FixedTimer m_timer;

    /// <summary>
    /// Countdown in milliseconds, taken from cmdInfo.Cd and reduced by 1000 on each one-second
    /// tick.
    /// </summary>
    private long sec;

    /// <summary>
    /// Set by ChallengeClick and cleared by GoBattle, so the end of a scroll starts a battle only
    /// after a challenge tap.
    /// </summary>
    private bool isClick;

    private ConfigPetTestVO maxLev; 
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_view = getUiWindow<UI_PetTestPage>();
        m_mainView = getWindow<DungeonWindow>();

        InitData();
        InitBtns();
        InitList();
    }

    /// <summary>
    /// Left empty because the content is filled by the update event, not by Show.
    /// </summary>
    public override void Show(params object[] data)
    {
    }

    private void InitData()
    {
        levelDataDic = HotSingleton<ConfigPetTestMgr>.Ins.GetAllTab();
        levelDataRewardDic = HotSingleton<ConfigPetTestRewardMgr>.Ins.GetTypeDic1();

        levelDataList = levelDataDic.Values.ToList();
        levelDataList.Sort(SortUtils.SortPetTestLevelCfg);
        maxNum = HotSingleton<PetTestModel>.Ins.maxNum;
        // Takes the first floor after sorting, so the config table must hold at least one floor.
        maxLev = levelDataList[0];
    }

    private void InitBtns()
    {
        m_view.m_lendBtn.onClick.Add(LendClick);
        m_view.m_challengeBtn.onClick.Add(ChallengeClick);
    }
    private void ChallengeClick(EventContext context)
    {
        isClick = true;
        // The lookup uses key Layer + 1, so Layer 0 selects floor 1; a Layer at or beyond the
        // floor count gives null and index -1.
        currentLevel = GetLevelByLevel(cmdInfo.Layer);
        int index = GetLevelIndex(currentLevel);
        if (index >= 0)
        {
            // Scrolls with animation; calling the row's click runs SelectLevel, which refreshes
            // the boss panel.
            m_view.m_levelList.ScrollToView(GetLevelIndex(currentLevel),true);
            (m_view.m_levelList.GetChildAt(index) as GButton).onClick.Call();
        }
        // If the pane is already within 2 pixels of its target, the battle starts here; GoBattle
        // clears isClick, so a later scroll end does not start it a second time.
        if (Math.Abs(m_view.m_levelList.scrollPane.scrollingPosY - m_view.m_levelList.scrollPane.posY) < 2)
        {
            GoBattle();
        }
    }
    private void GoBattle()
    {
        isClick = false;
        if (HotSingleton<PetTestModel>.Ins.GetActivityState() == 1)
        {
            HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPetTestBattle();
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(70338), TipsViewType.WordTips);
        }
    }
    /// <summary>
    /// Scroll end handler; ordinary dragging leaves isClick false and starts nothing.
    /// </summary>
    private void moveTest(EventContext context)
    {
        if (isClick)
        {
            GoBattle();
        }
    }
    private void LendClick()
    {
        Singleton<WindowManager>.Instance.Open<PetLendWindow>();
    }

    private void InitList()
    {
        m_view.m_rewardList.itemRenderer = RewardRender;
        m_view.m_petList.itemRenderer = PetRender;
        m_view.m_levelList.itemRenderer = LevelRender;
        m_view.m_levelList.scrollPane.onScrollEnd.Add(moveTest);

        // The countdown label is shown only in activity state 1, and each timer tick checks this
        // again.
        m_view.m_activityTime.visible = HotSingleton<PetTestModel>.Ins.GetActivityState()==1;

    }

    private void LevelRender(int index, GObject item)
    {
        var taskItem = item as UI_PetTestBossLevel;
        var data = levelDataList[index];

        // floorLocation 1 gives road index 0 and any other value gives 1; nextLayer 2 shows the
        // road piece.
        taskItem.m_roadCtr.selectedIndex = data.floorLocation == 1 ? 0 : 1;
        taskItem.m_showRoadCtr.selectedIndex = data.nextLayer==2 ?  1 :0;

        if (cmdInfo.Layer == 0)
        {

            taskItem.m_isOverCtr.selectedIndex = 0;
        }
        else
        {
            // Floors with ID at or below Layer are marked done; with Layer 3, floors 1 to 3 are
            // marked.
            taskItem.m_isOverCtr.selectedIndex = (cmdInfo.Layer >= data.ID) ? 1 : 0;
        }


        if (cmdInfo.High == 0)
        {
            taskItem.m_isBestCtr.selectedIndex = 0;
        }
        else
        {
            // Only the floor whose ID equals High gets the best marker.
            taskItem.m_isBestCtr.selectedIndex = cmdInfo.High == data.ID ? 1 : 0;
        }
        taskItem.m_leftLevelText.SetVar("lv", data.ID.ToString()).FlushVars();
        taskItem.m_rightLevelText.SetVar("lv", data.ID.ToString()).FlushVars();
        taskItem.data = data;
        taskItem.onClick.Add(SelectLevel);
    }


    private void SelectLevel(EventContext context)
    {
        currentLevel = (ConfigPetTestVO)(context.sender as GObject).data;
        // Passing ID - 1 makes GetRewardByLevel read key ID, so floor 4 shows reward entry 4.
        currentReward = GetRewardByLevel(currentLevel.ID - 1);
        RefreshBossInfo();
    }

    private void PetRender(int index, GObject item)
    {
        var taskItem = item as UI_PetSelectBtn2;
        // Slots are 1-based, so row 0 reads grid 1; the row count comes from maxNum.
        var data = HotSingleton<PetTestModel>.Ins.GetPetDataByGrid(index + 1);
        if (data == null)
        {
            taskItem.m_showPetHeadCon.selectedIndex = 0;
            taskItem.m_qualityCon.selectedIndex = 0;
        }
        else
        {
            taskItem.m_showPetHeadCon.selectedIndex = 1;
            taskItem.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);
            taskItem.m_qualityCon.selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
        }
        // The borrow marker is always reset to 0 here.
        taskItem.m_borrowState.selectedIndex = 0;
        taskItem.onClick.Add(ShowPetCommonLibraryWindow);

    }
    private void ShowPetCommonLibraryWindow(EventContext context)
    {
        if(HotSingleton<PetTestModel>.Ins.GetActivityState() == 1)
        { 
            Singleton<WindowManager>.Instance.Open<PetCommonLibraryWindow>();
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(70338), TipsViewType.WordTips);
        }
    }

    private void RewardRender(int index, GObject item)
    {
        var publicItem = item as UI_PublicItem;

        // Reads from currentReward, whose reward count set numItems in RefreshBossInfo.
        var reward = currentReward.Reward[index];
        var itemData = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);  
        publicItem.data = itemData;
        FGUIUtils.SetPublicItem(publicItem,itemData, "", true);  
        publicItem.onClick.Add(onClickItem);

    }

    private void onClickItem(EventContext context)
    {
        var data = (context.sender as GObject).data as Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update, RefreshView);
        // When the battle view opens, DungeonWindow is closed.
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update, RefreshView);
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.RemoveListener();
    }

    private void enterBattleNotice()
    {
        Singleton<WindowManager>.Instance.Close<DungeonWindow>();
    }
    private  void RefreshView(AckPetTestInfo ackPetTestInfo)
    {
        cmdInfo = ackPetTestInfo;

        // Both lookups read key Layer + 1; with Layer 2 the page shows floor config 3 and reward
        // entry 3.
        currentLevel = GetLevelByLevel(cmdInfo.Layer);
        currentReward = GetRewardByLevel(cmdInfo.Layer);

        RefreshBossInfo();
        RefreshList();

        // Every update resets the countdown; the timer is only created when none is running.
        sec = cmdInfo.Cd;
        if (m_timer == null)
        {
            // Repeats every second and calls TimeOutCallBack.
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
        }

    }
    private void TimeOutCallBack(FixedTimer obj)
    {
        sec -= 1000;
        m_view.m_activityTime.visible = HotSingleton<PetTestModel>.Ins.GetActivityState() == 1;
        // At zero the value is clamped and the timer is stopped and nulled, so the next
        // RefreshView creates a new one.
        if (sec <= 0)
        {
            sec = 0;
            clearTimer();
        }
        // Milliseconds are turned into whole seconds before formatting as hours, minutes and
        // seconds.
        m_view.m_activityTime.SetVar("time", Utils.TimeHourMinuteSec((int)(sec / 1000), false)).FlushVars();
    }

    private void RefreshList()
    {
        m_view.m_petList.numItems = maxNum;
        m_view.m_levelList.numItems = levelDataList.Count;

        // Select the current floor so the boss panel is filled without a tap. With index -1,
        // nothing is selected.
        int index = GetLevelIndex(currentLevel);
        if (index >= 0)
        {
            // Scrolls without animation; the click then fills the boss panel for the current
            // floor.
            m_view.m_levelList.ScrollToView(GetLevelIndex(currentLevel));
            (m_view.m_levelList.GetChildAt(index) as GButton).onClick.Call();
        }
        m_view.m_levelList.scrollPane.percY += 0.002f ;

    }

    private void RefreshBossInfo()
    {
        // currentLevel is null when Layer is at or beyond the floor count, and the panel is then
        // left as it was.
        if(currentLevel==null)
        {
            return;
        }
        m_view.m_leveText.SetVar("value", currentLevel.ID.ToString()).FlushVars();
        m_view.m_rewardList.numItems = currentReward.Reward.Count;

        var Info = GetBossInfoByLever(currentLevel.ID);
        // Exactly one of the boss group and the tips group is shown, depending on whether
        // cmdInfo.Chapters has an entry whose Cid equals this floor ID.
        m_view.m_bossInfoGroup.visible = Info != null;
        m_view.m_acitivityTipsGroup.visible =Info==null;
        if(Info == null)
        {
            return;
        }

        var cfg = HotSingleton<ConfigMissionEnemyMgr>.Ins.getVO(Info.MonsterId);
        m_view.m_bossNameText.title = FGUIUtils.GetStringByLangID(cfg.name);

        attrStr.Clear();
        // One text is added for each element value above 0, in the order earth, water, fire, wind,
        // with no separator between them.
        if(cfg.earth > 0)
        {
            attrStr.Append(FGUIUtils.FormatStringByLangID(260012));
        }
        if (cfg.water > 0)
        {
            attrStr.Append(FGUIUtils.FormatStringByLangID(260013));
        }
        if (cfg.fire > 0)
        {
            attrStr.Append(FGUIUtils.FormatStringByLangID(260014));
        }
        if (cfg.wind > 0)
        {
            attrStr.Append(FGUIUtils.FormatStringByLangID(260015));
        }
        m_view.m_attrText.SetVar("value", attrStr.ToString()).FlushVars();

        attrStr.Clear();
        var listStr = new List<string>();
        // Each magicSkill entry holds the magic ID at index 0; IDs with no config are skipped.
        for (int i = 0; i < cfg.magicSkill.Count; i++)
        {
            var config= HotSingleton<ConfigMagicMgr>.Ins.getVO(cfg.magicSkill[i][0]);
            if(config!=null)
            {
                listStr.Add(FGUIUtils.GetStringByLangID(config.name));
            }
        }
        for (int i = 0; i< listStr.Count; i++)
        {
            // Names are joined with ";" and no separator after the last one; for A, B, C this
            // gives A;B;C.
            if (i == listStr.Count -1)
            {
                attrStr.Append(listStr[i]);
            }
            else
            {
                attrStr.Append(listStr[i]+";");
            }
        }

        m_view.m_spiritNameText.m_spiritNameText.SetVar("value", attrStr.ToString()).FlushVars();

        // The animator is created once on m_model and then reused by switching its animation.
        if (_uiModel != null)
        {
            _uiModel.SetAnimation((uint)cfg.mode, true);
        }
        else
        {
            _uiModel = m_mainView.AddAnimator((uint)cfg.mode, m_view.m_model);
        }
        
    }

    public ConfigPetTestRewardVO GetRewardByLevel(int currentLev)
    {
        // With 10 entries, 9 reads key 10 and 10 returns null; the key currentLev + 1 must be
        // present in the dictionary.
        if (currentLev >= levelDataRewardDic.Count)
        {
            return null;
        }
        return levelDataRewardDic[currentLev+1];
    }

    public ConfigPetTestVO GetLevelByLevel(int currentLev)
    {   
        if (currentLev >= levelDataDic.Count)
        {
            return null;
        }
        return levelDataDic[currentLev + 1];
    }

    public int GetLevelIndex(ConfigPetTestVO cfg)
    {
        // IndexOf compares references, so only objects from levelDataList are found; null or
        // foreign objects give -1.
        return levelDataList.IndexOf(cfg);
    }

    private PBPetTestLayerInfo GetBossInfoByLever(int level)
    {
        // Linear search over the chapters in the last reply; no match returns null.
        foreach (var item in cmdInfo.Chapters)
        {
            if(level == item.Cid)
            {
                return item;
            }
        }
        return null;
    }
    private void clearTimer()
    {
        // Nulling the field lets RefreshView start a new timer later.
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    public override void Close()
    {
        // Stops the countdown so no tick runs after the page is closed.
        clearTimer();
        base.Close();
    }


}
