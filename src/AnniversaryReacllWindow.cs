/*
 * Shows the state of a recall event. Show sends two requests to the activity proxy, one for the
 * main recall info and one for the daily mission info. Their replies come back as dispatched
 * events. RefreshMainView turns the main reply into level, progress, reward and countdown
 * displays, and RefreshTaskView turns the mission reply into the code, bind and task displays.
 * Config tables are loaded once and matched against the latest replies, which are kept in
 * mainCmdInfo and taskCmdInfo. The button handlers check those replies before sending requests. A
 * one-second repeating timer counts down the claim cooldown and asks for fresh info when it
 * reaches zero.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_AnniversaryReacll;
using UI_Public;
using UnityEngine;
using static ILGame.Utils;
using Zero;
using BrinoVex;

public class AnniversaryReacllWindow : UIBaseViewMode
{
    private UI_AnniversaryReacllWindow window;
    /// <summary>
    /// Latest AckRecallInfo reply. It stays null until the first reply arrives, and the reward and
    /// refresh handlers check for null before acting on it.
    /// </summary>
    private AckRecallInfo mainCmdInfo;
    private AckRecallDailyMissionInfo taskCmdInfo;
    private DateItem _dateItem;
    /// <summary>
    /// Remaining cooldown in whole seconds. RefreshMainView sets it from Cd divided by 1000, so Cd
    /// 90500 gives 90. The timer then lowers it by one per tick and clamps it at 0.
    /// </summary>
    private int currentTime;
    private FixedTimer m_timer;
    private List<ConfigRecallVO> recallCfgList;
    private Dictionary<int, ConfigRecallTaskVO> taskDic;
    /// <summary>
    /// Holds one task config per task type and is rebuilt by SetTaskData. When several rows share a
    /// type, the row enumerated last wins.
    /// </summary>
    private Dictionary<int, ConfigRecallTaskVO> tempDic;
    /// <summary>
    /// Task rows of every type except 1, in table enumeration order. The task list renderer reads
    /// rows from here by index.
    /// </summary>
    private List<ConfigRecallTaskVO> taskList;
    private ActivityInfo activityInfo;
    public override string name => "AnniversaryReacllWindow";
    public override string Package => "UI_AnniversaryReacll";
    public override List<string> DependPackageList => new List<string>() { "UI_Public" };
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    /// <summary>
    /// The window must be fetched first, because InitList and InitBtns attach handlers to its
    /// children.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_AnniversaryReacllWindow>();
        AddBlackView();
        InitList();
        InitBtns();
        InitData();
    }
    private void InitData()
    {
        // Later code indexes this list by mainCmdInfo.Lv, so a row's position in the list is
        // treated as its level.
        recallCfgList = HotSingleton<ConfigRecallMgr>.Ins.GetAllTab().Values.ToList();
        taskDic = HotSingleton<ConfigRecallTaskMgr>.Ins.GetAllTab();
        tempDic = new Dictionary<int, ConfigRecallTaskVO>();
        taskList = new List<ConfigRecallTaskVO>();
    }
    private void InitBtns()
    {
        window.m_CloseButton.onClick.Add(CloseWindow);
        window.m_tipsBtn.onClick.Add(OpenTips);
        window.m_tipsBtn2.onClick.Add(OpenTips2);
        window.m_refreshBtn.onClick.Add(RefreshClick);
        window.m_getRewardBtn.onClick.Add(GetRewardClick);
        window.m_replaceBtn.onClick.Add(ReplaceClick);
        window.m_recallCodeItem.m_copyBtn.onClick.Add(CopyCodeClick);
        window.m_recallBindCodeItem.m_bindBtn.onClick.Add(BindClick);
        window.m_tabSelect.onChanged.Add(ChageTab);
    }
    private void ReplaceClick(EventContext context)
    {
        // The replace request is sent only if the player confirms the notice.
        HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(FGUIUtils.GetStringByLangID(730210, true),
             FGUIUtils.GetStringByLangID(10008, true), () =>
             {
                 HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallReplace();
             });
    }
    private void ChageTab(EventContext context)
    {
        var type = window.m_tabSelect.selectedIndex;
    }
    private void BindClick(EventContext context)
    {
        string code = window.m_recallBindCodeItem.m_inpuCodeText.text;
        // An empty input sends no binding request.
        if (!string.IsNullOrEmpty(code))
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallBinding(code);
        }
    }
    private void CopyCodeClick(EventContext context)
    {
        // Nothing is copied until the mission info reply has set taskCmdInfo.
        if (taskCmdInfo != null)
        {
            GUIUtility.systemCopyBuffer = taskCmdInfo.Code;
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520499);
        }
    }
    private void GetRewardClick(EventContext context)
    {
        // The confirmation opens only when there is at least one chosen reward. The cooldown is
        // checked later, at confirm time.
        if (mainCmdInfo != null && mainCmdInfo.Choose.Count > 0)
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(FGUIUtils.GetStringByLangID(730209, true),
            FGUIUtils.GetStringByLangID(10008, true), ConfirmGetReward);
        }
    }
    private void ConfirmGetReward()
    {
        // currentTime can tick down while the dialog is open, so the cooldown is checked again
        // here, at confirm time.
        if (mainCmdInfo != null && currentTime <= 0)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallTake();
        }
        else
        {
            Log.Zero2("数据为空或没到时间");
        }
    }
    private void RefreshClick(EventContext context)
    {
        // Refresh is the remaining refresh count from the server. At zero, no request is sent and
        // a message is only logged.
        if (mainCmdInfo != null && mainCmdInfo.Refresh > 0)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallRefresh();
        }
        else
        {
            Log.Zero2("数据为空或次数不足");
        }
    }
    private void OpenTips(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(69, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    private void OpenTips2(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(70, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    private void InitList()
    {
        window.m_rewardList.itemRenderer = RewardRender;
        window.m_taskList.itemRenderer = TaskRender;
    }
    /// <summary>
    /// Renders one task row. Types 2 and 3 show a progress bar, and type 4 also shows a buy button
    /// with its cost. The bar's maximum is cfg.totalCompletions and its value is the server
    /// progress from GetCfgByType. The list's numItems is only set in RefreshTaskView after
    /// taskCmdInfo is assigned, so the tuple is not null here.
    /// </summary>
    private void TaskRender(int index, GObject item)
    {
        var obj = item as UI_RecallTaskItem;
        ConfigRecallTaskVO cfg = taskList[index];
        var temCfgInfo = GetCfgByType(cfg.type);
        int type = cfg.type;
        obj.m_taskText.text = FGUIUtils.GetStringByLangID(cfg.name, true);
        var title = obj.m_processBar.GetChild("title") as GTextField;
        title.textFormat.color = new Color(255, 255, 255);
        title.textFormat.size = 24;
        title.textFormat.outline = 1;
        switch (type)
        {
            case 2:
            case 3:
                obj.m_typeCtr.selectedIndex = 0;
                obj.m_processBar.max = cfg.totalCompletions;
                obj.m_processBar.value = temCfgInfo.Item2;
                break;
            case 4:
                obj.m_typeCtr.selectedIndex = 1;
                obj.m_processBar.max = cfg.totalCompletions;
                obj.m_processBar.value = temCfgInfo.Item2;
                // The config is stored on the button so that TaskBuyClick can read the cost from
                // the sender.
                obj.m_buyBtn.data = cfg;
                obj.m_buyBtn.onClick.Add(TaskBuyClick);
                // The buy button is disabled once progress reaches the maximum, for example at
                // value 3 of max 3.
                obj.m_buyBtn.enabled = !(obj.m_processBar.value >= obj.m_processBar.max);
                ((obj.m_costText as GTextField).SetVar("num", cfg.consumption[0][1].ToString()).SetVar("icon", cfg.icon)).FlushVars();
                break;
        }
    }
    private void TaskBuyClick(EventContext context)
    {
        var cfg = (ConfigRecallTaskVO)((GObject)context.sender).data;
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(400013, () =>
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallBuy();
        }, null, cfg.consumption[0][1]);
    }
    private void RewardRender(int index, GObject item)
    {
        UI_PublicItem obj = item as UI_PublicItem;
        // Uses the reward rows of the config at index Lv. Each row needs at least three ints for
        // SetItem.
        List<int> rewardData = recallCfgList[mainCmdInfo.Lv].rewardDetails[index];
        SetItem(obj, rewardData);
    }
    private void SetItem(UI_PublicItem obj, List<int> data)
    {
        // The first three values of data are passed to CreateItemData, so a shorter list throws.
        Item item = FGUIUtils.CreateItemData(data[0], data[1], data[2]);
        // The item is kept in data so that onClickItem can recover it from the click sender.
        obj.data = item;
        FGUIUtils.SetPublicItem(obj, item, "", true);
        obj.onClick.Add(onClickItem);
    }
    private void onClickItem(EventContext context)
    {
        Item item = (Item)(((GObject)context.sender).data);
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }
    /// <summary>
    /// Subscribes to four events. RemoveListener unsubscribes the same four handlers.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckRecallInfo>(EventID.ACTIVITY_ANNIVERSARYREACLL_UPDATE, RefreshMainView);
        EventDispatcher.AddEventListener<AckRecallRefresh>(EventID.ACTIVITY_ANNIVERSARYREACLLREWARDTIPS_UPDATE, RefreshRewardTips);
        EventDispatcher.AddEventListener<AckRecallDailyMissionInfo>(EventID.ACTIVITY_ANNIVERSARYREACLLTASK_UPDATE, RefreshTaskView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckRecallInfo>(EventID.ACTIVITY_ANNIVERSARYREACLL_UPDATE, RefreshMainView);
        EventDispatcher.RemoveEventListener<AckRecallRefresh>(EventID.ACTIVITY_ANNIVERSARYREACLLREWARDTIPS_UPDATE, RefreshRewardTips);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        EventDispatcher.RemoveEventListener<AckRecallDailyMissionInfo>(EventID.ACTIVITY_ANNIVERSARYREACLLTASK_UPDATE, RefreshTaskView);
        base.RemoveListener();
    }
    private void UpdateDetailView()
    {
        // Looks up activity 29. If it is not found, the time text is left unchanged.
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(29);
        if (activityInfo != null)
        {
            window.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime, true)).FlushVars();
        }
    }
    private void RefreshMainView(AckRecallInfo obj)
    {
        mainCmdInfo = obj;
        window.m_refreshCountText.SetVar("num", mainCmdInfo.Refresh.ToString()).FlushVars();
        // Converts milliseconds to seconds with integer division, so any fraction of a second is
        // dropped.
        currentTime = (int)(mainCmdInfo.Cd / 1000);
        // On the first reply the date item starts zeroed. On later replies it is recomputed from
        // currentTime.
        if (_dateItem == null)
        {
            _dateItem = new DateItem(0, 0, 0, 0);
        }
        else
        {
            _dateItem = Utils.TimeDayHourMinuteSec(currentTime, _dateItem);
        }
        window.m_getRewardDayText.SetVar("day", _dateItem.day.ToString("00"))
            .SetVar("hour", _dateItem.hour.ToString("00"))
            .SetVar("min", _dateItem.min.ToString("00"))
            .SetVar("sec", _dateItem.secNum.ToString("00")).FlushVars();
        if (m_timer == null)
        {
            // A timer starts only when none is running. A later reply reuses the running timer,
            // whose callback reads the updated currentTime.
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(currentTime, 1f, TimeOutCallBack, null);
        }

        window.m_refreshCountText.SetVar("num", mainCmdInfo.Refresh.ToString()).FlushVars();

        // The maximum level shown is the ChestLevel of the last config row.
        window.m_lvText.SetVar("currentLv", mainCmdInfo.Lv.ToString()).SetVar("maxLv", recallCfgList[recallCfgList.Count - 1].ChestLevel.ToString()).FlushVars();
        // Shows progress as Num against the exp of the row at index Lv.
        window.m_processText.SetVar("currentLv", mainCmdInfo.Num.ToString()).SetVar("maxLv", recallCfgList[mainCmdInfo.Lv].exp.ToString()).FlushVars();

        // At the last config row's level, both texts are replaced with "max".
        if (mainCmdInfo.Lv == recallCfgList[recallCfgList.Count - 1].ChestLevel)
        {
            window.m_lvText.text = window.m_processText.text = "max";
        }

        // 奖励按钮
        int num = 0;
        // Sets the controller page to 0 for no rewards, 1 for chosen rewards only, and 2 for
        // chosen plus casual rewards. Casual rewards without chosen ones keep page 0.
        if (mainCmdInfo.Choose.Count == 0 && mainCmdInfo.Casual.Count == 0) // 0 0
        {
            num = 0;
        }
        else if (mainCmdInfo.Choose.Count > 0 && mainCmdInfo.Casual.Count == 0) // 1 0
        {
            num = 1;
            // Both upper slots are filled from the same Choose list.
            SetItem(window.m_upReward1 as UI_PublicItem, mainCmdInfo.Choose.ToList());
            SetItem(window.m_upReward2 as UI_PublicItem, mainCmdInfo.Choose.ToList());
        }
        else if (mainCmdInfo.Choose.Count > 0 && mainCmdInfo.Casual.Count > 0) // 1 1
        {
            num = 2;
            SetItem(window.m_upReward1 as UI_PublicItem, mainCmdInfo.Choose.ToList());
            SetItem(window.m_upReward2 as UI_PublicItem, mainCmdInfo.Choose.ToList());
            SetItem(window.m_downReward as UI_PublicItem, mainCmdInfo.Casual.ToList());
        }
        window.m_refershCtr.selectedIndex = num;

        // Setting numItems makes the list call RewardRender once per reward row of the current
        // level.
        window.m_rewardList.numItems = recallCfgList[mainCmdInfo.Lv].rewardDetails.Count;


        // The claim button is enabled only when the cooldown is over, Choose is not empty and Take
        // is false.
        if (currentTime <= 0)
        {
            if (mainCmdInfo.Choose.Count <= 0)
            {
                window.m_getRewardBtn.enabled = false;
            }
            else
            {
                window.m_getRewardBtn.enabled = !mainCmdInfo.Take && !(currentTime > 0);
            }
        }
        else
        {
            window.m_getRewardBtn.enabled = false;
        }

        // The red point ignores the Choose count. It shows whenever the reward is not taken and
        // the cooldown is over.
        window.m_getRewardBtn.GetChild("redPoint").visible = !mainCmdInfo.Take && !(currentTime > 0);
    }
    /// <summary>
    /// Each tick lowers the cooldown by one. When it reaches 1 → 0, the value is clamped, the timer
    /// is stopped and fresh info is requested. The resulting reply runs RefreshMainView again, and
    /// the text is redrawn on every tick, including the last.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        currentTime--;
        if (currentTime <= 0)
        {
            currentTime = 0;
            clearTimer();
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallInfo();
        }
        _dateItem = Utils.TimeDayHourMinuteSec(currentTime, _dateItem);
        window.m_getRewardDayText.SetVar("day", _dateItem.day.ToString("00"))
            .SetVar("hour", _dateItem.hour.ToString("00"))
            .SetVar("min", _dateItem.min.ToString("00"))
            .SetVar("sec", _dateItem.secNum.ToString("00")).FlushVars();
    }

    /// <summary>
    /// Opens the reward list only when Rare has entries, wrapping them as a single row.
    /// </summary>
    private void RefreshRewardTips(AckRecallRefresh obj)
    {
        if (obj.Rare.Count > 0)
        {
            List<List<int>> data = new List<List<int>>() { obj.Rare.ToList() };
            Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(data);
        }
    }
    private void RefreshTaskView(AckRecallDailyMissionInfo obj)
    {
        taskCmdInfo = obj;
        // 召唤码
        window.m_isRecallCtr.selectedIndex = string.IsNullOrEmpty(taskCmdInfo.Code) ? 1 : 0;
        window.m_recallCodeItem.m_codeText.text = taskCmdInfo.Code;
        window.m_recallCodeItem.m_stateCtr.selectedIndex = taskCmdInfo.Binding ? 1 : 0;
        // 任务
        SetTaskData();
        // 绑定码
        window.m_recallBindCodeItem.m_bindNumText.SetVar("current", GetCfgByType(1).Item2.ToString()).SetVar("max", GetCfgByType(1).Item1.totalCompletions.ToString()).FlushVars(); ;

        // SetTaskData has already rebuilt tempDic and taskList at this point. That order is
        // needed, because GetCfgByType and the TaskRender calls triggered by numItems both read
        // them.
        window.m_taskList.numItems = taskList.Count;
    }
    /// <summary>
    /// Clears and refills both collections from the full task table on every mission reply.
    /// </summary>
    private void SetTaskData()
    {
        tempDic.Clear();
        taskList.Clear();
        foreach (var item in taskDic)
        {
            // A duplicate type overwrites the earlier row instead of throwing, as Add would.
            if (tempDic.ContainsKey(item.Value.type))
            {
                tempDic[item.Value.type] = item.Value;
            }
            else
            {
                tempDic.Add(item.Value.type, item.Value);
            }
            // Type 1 rows are kept out of the task list. They feed the bind-count text instead.
            if (item.Value.type != 1)
            {
                taskList.Add(item.Value);
            }
        }
    }
    /// <summary>
    /// Pairs the config of the given type with its server progress. The progress is the AttrValue
    /// of the first Progress entry whose AttrKey equals the type, or 0 if there is none. The result
    /// is null before any mission reply. The type must be present in tempDic, or the indexer
    /// throws.
    /// </summary>
    private Tuple<ConfigRecallTaskVO, int> GetCfgByType(int type)
    {
        // 1绑定码 2普通 3特殊 4购买
        if (taskCmdInfo != null)
        {
            int value = 0;
            foreach (var item in taskCmdInfo.Progress)
            {
                if (item.AttrKey == type)
                {
                    value = item.AttrValue;
                    break;
                }
            }
            return new Tuple<ConfigRecallTaskVO, int>(tempDic[type], value);
        }
        return null;
    }
    /// <summary>
    /// Both requests are answered through the events registered in AddListener. The activity time
    /// is filled in right away from the model.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallInfo();
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRecallDailyMissionInfo();
        UpdateDetailView();
    }
    private void CloseWindow()
    {
        Singleton<WindowManager>.Instance.Close<AnniversaryReacllWindow>();
    }
    /// <summary>
    /// Can be called repeatedly. Nulling the field lets RefreshMainView start a new timer on a
    /// later reply.
    /// </summary>
    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
    /// <summary>
    /// Stops the countdown so that it does not keep ticking and sending info requests after the
    /// window closes.
    /// </summary>
    public override void Close()
    {
        base.Close();
        clearTimer();
    }
}
