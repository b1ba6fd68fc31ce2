/*
 * Runs the seven-day activity page inside the limit activities window: a day tab list, the
 * selected day's task list, an integral progress bar with four milestone buttons, and a daily gift
 * purchase section. Init groups novice configs by day and places the milestone buttons along the
 * bar. Show requests server data when its first argument is "SevenDayActivity". Each reply event
 * rebuilds the per-day info, restarts the countdown if needed, refreshes progress, tips and day
 * tabs, then simulates a click on the selected tab to render its tasks. selectDay is the shared
 * state that picks the task list, the gift config and the buy target.
 */
using BrinoVex;
using System.Collections.Generic;
using System;
using System.Linq;
using ILGame;
using FairyGUI;
using ProtoVO;
using Zero;
using UI_Public;
using UI_Activitys;

public class SevenDayActivityView : UIViewBase
{

    LimitActivitiesWindow limitActivitiesWindow = null;
    UI_LimitActivitiesWindow limitActivitiesWindowUI = null;
    UI_SevenDayActivityView window = null;

    private FixedTimer m_timer;
    public int timeCount = -1;
    Utils.DateItem _dateItem;
    /// <summary>
    /// One-based day number. It keys dayCfg, giftCfg and pBNoviceTaskInfoDic, and equals a day
    /// tab's index plus one.
    /// </summary>
    private int selectDay = 1;
    /// <summary>
    /// Fixed at 100 in InitData and used as the progress bar maximum on every refresh.
    /// </summary>
    private int maxValue;

    Dictionary<int, List<ConfigNoviceVO>> dayCfg; //天配置数据
    Dictionary<int, ConfigPreferentialVO> giftCfg;  //礼包配置数据
    Dictionary<int, ConfigIntegralVO> integralCfg;    //积分配置数据

    /// <summary>
    /// Holds the four pointBtn children keyed 0 to 3. Key i is paired with integral config id i +
    /// 1.
    /// </summary>
    Dictionary<int, UI_PointBtn> awardItemList;
    AckNoviceSevenDay cmdInfo;

    /// <summary>
    /// Day info keyed by DayConfigId and replaced on every server reply.
    /// </summary>
    Dictionary<int, PBNoviceDayInfo> pBNoviceTaskInfoDic;

    /// <summary>
    /// The request goes out only for the "SevenDayActivity" argument. Any other data shows the view
    /// with whatever was already rendered.
    /// </summary>
    public override void Show(params object[] data)
    {
        if (data != null && data.Length > 0 && data[0] is string)
        {
            if (((string)data[0]) == "SevenDayActivity")
            {
                ProxyMgr.Ins.activityProxy.ReqNoviceSevenDay();
            }
        }
        base.Show(data);
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_UPDATE, RefreshView);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_UPDATE, RefreshView);
        base.RemoveListener();
    }
    /// <summary>
    /// InitData must run first, because InitView fills awardItemList and reads integralCfg, both of
    /// which InitData creates.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        limitActivitiesWindow = this.getWindow<LimitActivitiesWindow>();
        limitActivitiesWindowUI = this.getUiWindow<UI_LimitActivitiesWindow>();
        InitData();
        InitView(ui, window);
    }

    /// <summary>
    /// Days 1 to 7 are created up front so each tab has a list even without configs. A nonzero day
    /// outside that range adds its own key, and day 0 configs are skipped. dayCfg.Count therefore
    /// sets the tab count.
    /// </summary>
    void InitData()
    {
        ConfigNoviceMgr ConfigNoviceMgr_Ins = HotSingleton<ConfigNoviceMgr>.Ins;
        Dictionary<int, ConfigNoviceVO> list = ConfigNoviceMgr_Ins.GetAllTabel();
        dayCfg = new Dictionary<int, List<ConfigNoviceVO>>();
        awardItemList = new Dictionary<int, UI_PointBtn>();
        dayCfg.Clear();
        maxValue = 100;
        for (int day = 1; day < 8; day++)
        {
            dayCfg.Add(day, new List<ConfigNoviceVO>());
        }
        foreach (KeyValuePair<int, ConfigNoviceVO> keyValue in list)
        {
            ConfigNoviceVO vo = keyValue.Value;
            if (!dayCfg.ContainsKey(vo.days) && vo.days != 0)
            {
                dayCfg.Add(vo.days, new List<ConfigNoviceVO>());
            }

            if (vo.days != 0)
                dayCfg[vo.days].Add(vo);

        }

        giftCfg = HotSingleton<ConfigPreferentialMgr>.Ins.GetAllTabel();
        integralCfg = HotSingleton<ConfigIntegralMgr>.Ins.GetAllTabel();

    }
    /// <summary>
    /// The view is taken from the parent window's UI rather than the ui argument. The buttons are
    /// found by the names pointBtn0 to pointBtn3.
    /// </summary>
    void InitView(GComponent ui, UIWindowBase uiWindowBase)
    {
        window = limitActivitiesWindowUI.m_SevenDayActivityView;
        for (int i = 0; i < 4; i++)
        {
            UI_PointBtn pointBtn = window.GetChild(string.Format("pointBtn{0}", i)) as UI_PointBtn;
            awardItemList.Add(i, pointBtn);
        }

        InitBtns();
        InitList();
        for (int i = 0; i < awardItemList.Count; i++)
        {
            UI_PointBtn btn = awardItemList[i];
            ConfigIntegralVO cfg = integralCfg[i + 1];
            // A button sits at bar x plus width times points over bar max. For a bar at x 100 with
            // width 400 and max 100, 25 points gives x 200. The max here is the bar's value at
            // Init.
            btn.x = window.m_progressBar.x + window.m_progressBar.width * (cfg.points / (float)window.m_progressBar.max);

        }
    }

    void InitList()
    {
        window.m_dayList.itemRenderer = DayRender;
        window.m_taskList.itemRenderer = TaskRender;
    }
    /// <summary>
    /// Pairs dayCfg[selectDay][index] with the server's TaskInfos[index], so both sides must list a
    /// day's tasks in the same order.
    /// </summary>
    void TaskRender(int index, GObject item)
    {
        UI_SevenDayTaskItem realItem = (item as UI_SevenDayTaskItem);

        // Pooled children are returned first so a re-render does not stack reward icons.
        realItem.m_rewardList.RemoveChildrenToPool();

        ConfigNoviceVO cfg = dayCfg[selectDay][index];

        PBNoviceTaskInfo info = pBNoviceTaskInfoDic[selectDay].TaskInfos[index];


        for (int i = 0; i < cfg.reward.Count; i++)
        {
            // Each reward entry takes its values from positions 0 and 2. The item tip on click
            // uses position 0.
            UI_PublicItem publicItem = realItem.m_rewardList.AddItemFromPool() as UI_PublicItem;
            List<int> rewardItem = cfg.reward[i];

            Item itemData = FGUIUtils.CreateItemData(rewardItem[0], rewardItem[2]);



            item.data = itemData;


            FGUIUtils.SetPublicItem(publicItem, itemData);

            publicItem.onClick.Remove(onClickItem);
            publicItem.data = rewardItem[0];
            publicItem.onClick.Add(onClickItem);
        }

        // The bar is capped at the target. A target of 5 with a value of 8 shows 5/5.
        if (info.Value <= cfg.assignment[1])
        {
            realItem.m_progressBar.value = info.Value;
            realItem.m_progressBar.max = cfg.assignment[1];
        }
        else
        {
            realItem.m_progressBar.value = realItem.m_progressBar.max = cfg.assignment[1];
        }

        // Button state is 2 when claimed, 1 when below target and 0 when claimable. GetReward
        // treats 0 as claim and 1 as go-to.
        if (info.IsGet)
            realItem.m_btnCtr.selectedIndex = 2;
        else
        {
            if (info.Value < cfg.assignment[1])
                realItem.m_btnCtr.selectedIndex = 1;
            else
                realItem.m_btnCtr.selectedIndex = 0;
        }

        realItem.m_title.text = FGUIUtils.GetStringByLangID(cfg.describe);

        realItem.m_progressValue.SetVar("point", cfg.integral.ToString()).FlushVars();


        int state = realItem.m_btnCtr.selectedIndex;

        // A new reward item is built each render, so the button carries the state seen at render
        // time.
        GotSevenDayTaskRewardItem rewardItem1 = new GotSevenDayTaskRewardItem(cfg.id, state, 0, cfg);

        realItem.m_getRewardBtn.data = rewardItem1;

        realItem.m_getRewardBtn.onClick.Add(GetReward);
    }

    /// <summary>
    /// State 0 requests the claim. State 1 jumps by gotips[0]: type 1 walks to the NPC's born
    /// position on its floor and closes the window, type 2 shows a language tip, and type 3 opens a
    /// window by id and closes this one. State 2 does nothing.
    /// </summary>
    private void GetReward(EventContext context)
    {
        GotSevenDayTaskRewardItem rewardInfo = (GotSevenDayTaskRewardItem)context.sender.data;

        //0领取 1去完成
        if (rewardInfo.state == 0)
        {
            Log.Zero2($"请求获取任务奖励，奖励对应配置id为{rewardInfo.id}");
            ProxyMgr.Ins.activityProxy.ReqGetTaskReward(rewardInfo.id);
        }
        else if (rewardInfo.state == 1)
        {
            int jumpType = rewardInfo.cfg.gotips[0];
            int gotModuleID = rewardInfo.cfg.gotips[1];      //类型表达意思参考前往表配置
            if (jumpType == 1)
            {
                Log.Zero2($"前往npc为:{gotModuleID}");
                ConfigNpcVO npcVo = ConfigNpcMgr.Ins.getVO(gotModuleID);
                int x = npcVo.borncenter[0];
                int z = npcVo.borncenter[1];
                int botId = npcVo.floorid;
                limitActivitiesWindow.AutoMove(botId, x, z);
                //CloseView
                Singleton<WindowManager>.Instance.Close<LimitActivitiesWindow>();
            }
            else if (jumpType == 2)
            {
                TipsMgr.Ins.ShowLanguageTips(gotModuleID);
            }
            else if (jumpType == 3)
            {
                Singleton<WindowManager>.Instance.OpenWindowById(gotModuleID);
                limitActivitiesWindow.Close();
            }
        }
    }

    /// <summary>
    /// Days up to CurDay are unlocked. With CurDay 3, index 3 (day 4) gets state 2 and is disabled.
    /// </summary>
    void DayRender(int index, GObject item)
    {
        UI_TreeNewItem1 realItem = (item as UI_TreeNewItem1);

        bool canGetReward = false;
        bool canChangePage = true;
        realItem.enabled = true;
        // btnState becomes 1 only when every task has reached its target. The red point shows when
        // any task is reached but unclaimed.
        if (index + 1 <= cmdInfo.CurDay)
        {
            foreach (PBNoviceTaskInfo info in pBNoviceTaskInfoDic[index + 1].TaskInfos)
            {
                ConfigNoviceVO cfg = ConfigNoviceMgr.Ins.getVO(info.TaskConfigId);
                if (info.Value < cfg.assignment[1])
                {
                    canChangePage = false;
                    break;
                }
            }

            foreach (PBNoviceTaskInfo info in pBNoviceTaskInfoDic[index + 1].TaskInfos)
            {
                ConfigNoviceVO cfg = ConfigNoviceMgr.Ins.getVO(info.TaskConfigId);
                if (!info.IsGet && info.Value >= cfg.assignment[1])
                {
                    canGetReward = true;
                    break;
                }
            }

            realItem.m_btnState.selectedIndex = canChangePage ? 1 : 0;
        }
        else
        {
            realItem.m_btnState.selectedIndex = 2;
            realItem.enabled = false;

        }
        realItem.m_redpoint.visible = canGetReward;
        // The tab stores its day number for DayClick to read.
        realItem.data = index + 1;
        realItem.onClick.Add(DayClick);
    }

    /// <summary>
    /// Changing selectDay and calling RefreshTaskList re-renders the tasks and the gift section for
    /// the chosen day.
    /// </summary>
    void DayClick(EventContext context)
    {
        selectDay = Convert.ToInt32(context.sender.data);
        Log.Zero2($"点击了,第{selectDay}天");
        RefreshTaskList();
    }

    void InitBtns()
    {
        window.m_buyBtn.onClick.Add(BuyClick);
    }

    /// <summary>
    /// The sender's data is an integral config id only on claimable milestones, as RefreshPointBtns
    /// sets it.
    /// </summary>
    void GetPointReward(EventContext context)
    {
        int id = Convert.ToInt32(context.sender.data);
        Log.Zero2($"请求获取积分奖励，奖励对应配置id为{id}");

        ProxyMgr.Ins.activityProxy.ReqGetIntegralReward(id);

    }
    /// <summary>
    /// The gift config's price field is sent as the purchase id for the selected day.
    /// </summary>
    void BuyClick()
    {
        var giftcfgId = giftCfg[selectDay].price;
        ProxyMgr.Ins.activityProxy.ReqActivityBuySevenDay(giftcfgId);
    }
    void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    public override void Close()
    {
        clearTimer();
        base.Close();
    }

    /// <summary>
    /// RefreshDayCmdInfo must come before the tips and day list, which read the rebuilt map. The
    /// final simulated tab click goes through DayClick and renders the tasks. A running timer keeps
    /// ticking on the new timeCount, because its callback reads the field.
    /// </summary>
    void RefreshView(AckNoviceSevenDay info)
    {
        if (!isOpen)
            return;
        cmdInfo = info;
        timeCount = (int)cmdInfo.LastTime;

        RefreshPointBtns();
        RefreshDayCmdInfo();
        SetTimer();
        Refreshrogress();
        RefreshTips();
        ReFreshDayList();

        window.m_dayList.GetChildAt(selectDay - 1).onClick.Call();


    }

    /// <summary>
    /// Setting numItems makes the list call DayRender once per day.
    /// </summary>
    private void ReFreshDayList()
    {
        window.m_dayList.numItems = dayCfg.Count;
    }

    /// <summary>
    /// The first-buy tips show while the day is not bought. The buy button is enabled only while
    /// LastBuyTimes is above 0. The displayed cost comes from the pay config looked up by the
    /// gift's price id.
    /// </summary>
    void RefreshTips()
    {
        if (cmdInfo == null)
            return;
        ConfigPreferentialVO preferentialVO = giftCfg[selectDay];


        window.m_pointValue.text = preferentialVO.giftintegral.ToString();


        List<int> reward = preferentialVO.reward[0];


        window.m_giftbagBtn.onClick.Remove(onClickItem);
        window.m_giftbagBtn.data = reward[0];
        Item itemData = FGUIUtils.CreateItemData(reward[0], reward[2]);
        FGUIUtils.SetPublicItem(window.m_giftbagBtn as UI_PublicItem, itemData);

        window.m_giftbagBtn.onClick.Add(onClickItem);

        window.m_firstBuyTIpsGroup.visible = !pBNoviceTaskInfoDic[selectDay].IsBuy;


        (window.m_buyBtn.GetChild("title") as GTextField)
        .SetVar("costNum", HotSingleton<ConfigPayMgr>.Ins.getVO(preferentialVO.price).rmb.ToString())
        .FlushVars();

        window.m_preferentialText.SetVar("prizeValue", preferentialVO.odds.ToString()).FlushVars();

        window.m_buyBtn.enabled = pBNoviceTaskInfoDic[selectDay].LastBuyTimes > 0;

        window.m_buyCount.SetVar("count", pBNoviceTaskInfoDic[selectDay].LastBuyTimes.ToString()).FlushVars();
    }

    /// <summary>
    /// A milestone is claimable when the integral reaches its points and its id is not in
    /// GotRewardConfigId. For example, 30 points with an integral of 45 that is unclaimed gives
    /// state 0, and a click claims it. A claimed milestone gives 2 and any other gives 1; those
    /// clicks open the item tip instead.
    /// </summary>
    void RefreshPointBtns()
    {
        for (int i = 0; i < awardItemList.Count; i++)
        {
            UI_PointBtn pointBtn = awardItemList[i];
            ConfigIntegralVO cfg = integralCfg[i + 1];
            UI_PointClickBtn btn = pointBtn.m_ItemBtn;

            UI_PublicItem item = btn.m_ItemBtn as UI_PublicItem;
            pointBtn.m_activeNumButton.title = cfg.points.ToString();
            // Both handlers are removed before one is re-added, so repeated refreshes keep a
            // single handler per button.
            btn.onClick.Remove(GetPointReward);
            btn.onClick.Remove(onClickItem);


            List<int> rewardInfo = cfg.reward[0];
            Item itemdata = FGUIUtils.CreateItemData(rewardInfo[0], rewardInfo[2]);
            FGUIUtils.SetPublicItem(item, itemdata);
            if (cmdInfo.Integral >= cfg.points && !cmdInfo.GotRewardConfigId.Contains(cfg.id))
            {
                pointBtn.m_awardCtr.selectedIndex = 0;
                btn.data = cfg.id;
                btn.onClick.Add(GetPointReward);
            }
            else
            {
                if (cmdInfo.GotRewardConfigId.Contains(cfg.id))
                {
                    pointBtn.m_awardCtr.selectedIndex = 2;
                }
                else
                {
                    pointBtn.m_awardCtr.selectedIndex = 1;
                }
                btn.data = rewardInfo[0];
                btn.onClick.Add(onClickItem);
            }
        }
    }

    /// <summary>
    /// The sender's data is read as the item id, and the event data is forwarded to the tip panel.
    /// </summary>
    private void onClickItem(EventContext context)
    {
        int iD = Convert.ToInt32(context.sender.data);
        BrinoVex.HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(iD, TipsType.NormalItem, context.data);
    }

    /// <summary>
    /// When DayConfigId values repeat, the later entry replaces the earlier one.
    /// </summary>
    void RefreshDayCmdInfo()
    {
        pBNoviceTaskInfoDic = new Dictionary<int, PBNoviceDayInfo>();
        foreach (PBNoviceDayInfo info in cmdInfo.DayInfos)
        {
            if (!pBNoviceTaskInfoDic.ContainsKey(info.DayConfigId))
            {
                pBNoviceTaskInfoDic.Add(info.DayConfigId, info);
            }
            else
            {
                pBNoviceTaskInfoDic[info.DayConfigId] = info;
            }
        }
    }

    void RefreshTaskList()
    {
        // Setting numItems re-renders the selected day's tasks through TaskRender.
        window.m_taskList.numItems = dayCfg[selectDay].Count;

        RefreshTips();
    }

    /// <summary>
    /// The bar shows the raw integral against the fixed max of 100. Its built-in text is blanked
    /// because a separate field shows the integral.
    /// </summary>
    void Refreshrogress()
    {
        window.m_progressValue.text = cmdInfo.Integral.ToString();
        window.m_progressBar.value = cmdInfo.Integral;
        window.m_progressBar.max = maxValue;
        window.m_progressBar.text = "";

    }

    /// <summary>
    /// A timer is started only when none exists, repeating timeCount times at one-second intervals.
    /// </summary>
    void SetTimer()
    {
        if (m_timer == null)
        {
            _dateItem = new Utils.DateItem(0, 0, 0, 0);
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeCount, 1f, TimeOutCallBack);
        }
    }

    /// <summary>
    /// Each tick counts down one second and stops at zero. Otherwise the day and hour are shown as
    /// two-digit values.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        if (timeCount <= 0)
        {
            clearTimer();
            return;
        }
        _dateItem = Utils.TimeDayHourMinuteSec(timeCount, _dateItem);


        window.m_timeContent
            .SetVar("day", _dateItem.day.ToString("00"))
            .SetVar("hour", _dateItem.hour.ToString("00"))
            .FlushVars();
    }
}

/// <summary>
/// Payload attached to a task's claim button. id is the config id sent on claim, and state mirrors
/// the button controller index that GetReward branches on.
/// </summary>
public class GotSevenDayTaskRewardItem
{
    public int id;            //领取的唯一标识
    public int state;         //不同state标识表现状态
    public int sceneId = 0;     //sceneId
    public ConfigNoviceVO cfg;
    public ConfigNewNoviceVO newCfg;
    public GotSevenDayTaskRewardItem(int _id, int _state, int _sceneId, ConfigNoviceVO _cfg = null, ConfigNewNoviceVO _newcfg = null)
    {
        id = _id;
        state = _state;
        sceneId = _sceneId;
        cfg = _cfg;
        newCfg = _newcfg;
    }
}
