/*
 * Runs the seven-day beginner activity panel inside the limited-activities window, covering daily
 * tasks, a points bar with four reward boxes, a per-day gift pack and a countdown. Init merges the
 * local config tables once: day tasks are grouped by day, and the gift and points tables are kept
 * by key. Show asks the server for data, and each reply comes back through the update event to
 * RefreshView. RefreshView rebuilds the per-day server dictionary before redrawing the tips and
 * lists that read it. The selected day (1-based) is the key shared by the task list, the gift pack
 * and the buy request.
 */
using UnityEngine;
using System;
using ILGame;
using Zero;
using UI_Public;
using BrinoVex;
using System.Collections.Generic;
using FairyGUI;
using UI_Activitys;
using ProtoVO;

/// <summary>
/// /// 限时活动 - 7日新手活动
/// </summary>
public class SevenDayBeginnerActivityView : UIViewBase {
    private LimitActivitiesWindow limitActivitiesWindow;
    private UI_LimitActivitiesWindow limitActivitiesWindowUI;
    private UI_SevenDayBeginnerActivityView window;
    // 数据
    private Dictionary<int, List<ConfigNewNoviceVO>> dayCfg;
    private Dictionary<int, ConfigNewPreferentialVO> giftCfg;
    private Dictionary<int, ConfigNewIntegralVO> integralCfg;
    // 中间积分按钮集合
    private Dictionary<int, UI_PointBtn> awardItemList;
    // 协议数据
    private AckNewNoviceSevenDay cmdInfo;
    private Dictionary<int, PBNoviceDayInfo> pBNoviceTaskInfoDic;
    /// <summary>
    /// Created once by SetTimer and stopped by clearTimer, which both Close and the countdown
    /// reaching zero call.
    /// </summary>
    private FixedTimer m_timer = null;
    /// <summary>
    /// Remaining seconds. It is overwritten from each server reply, and the timer callback counts
    /// it down by one each tick.
    /// </summary>
    public int timeCount = -1;
    private Utils.DateItem _dateItem;
    // 当前进度最大值
    private int maxValue;
    // 天数
    private int selectDay = 1;
    /// <summary>
    /// Only the activity id "SevenDayBeginnerActivity" as the first argument sends the data
    /// request; any other or missing argument just shows the view.
    /// </summary>
    public override void Show(params object[] data) {
		string windowID = data?.Length > 0 ? data[0] as string : "";
		if(windowID == "SevenDayBeginnerActivity")
		{
			HotSingleton<ProxyMgr>.Ins.activityProxy.ReqNewNoviceSevenDay();
        }
        base.Show(data);
    }

    public override void AddListener() {
        EventDispatcher.AddEventListener<ProtoVO.AckNewNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_NEW_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener() {
        EventDispatcher.RemoveEventListener<ProtoVO.AckNewNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_NEW_UPDATE, RefreshView);
        base.RemoveListener();
    }

    public override void Init(GComponent ui, UIWindowBase window) {
        base.Init(ui, window);
        // The parent window and its UI must be fetched before InitView, which reads the child view
        // from limitActivitiesWindowUI.
        this.limitActivitiesWindow = getWindow<LimitActivitiesWindow>();
        this.limitActivitiesWindowUI = getUiWindow<UI_LimitActivitiesWindow>();
        InitData();
        InitView(ui, window);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData() {
        // Tasks are grouped by their days field. Days 1 to 7 always get a list, even an empty one,
        // so dayCfg.Count is at least 7 for the day list. A days value above 7 adds its own key,
        // and days 0 is dropped.
        Dictionary<int, ConfigNewNoviceVO> tabel = HotSingleton<ConfigNewNoviceMgr>.Ins.GetAllTabel();
        dayCfg = new Dictionary<int, List<ConfigNewNoviceVO>>();
        awardItemList = new Dictionary<int, UI_PointBtn>();
        dayCfg.Clear();
        // Fixed maximum of the points bar, set again on every refresh in Refreshrogress.
        maxValue = 100;

        for (int i = 1; i < 8; i++)
        {
            dayCfg.Add(i, new List<ConfigNewNoviceVO>());
        }
        foreach (var pair in tabel) {
            ConfigNewNoviceVO vo = pair.Value;
            if (dayCfg.ContainsKey(vo.days) == false && vo.days != 0) {
                dayCfg.Add(vo.days, new List<ConfigNewNoviceVO>());
            }
            if (vo.days != 0) {
                dayCfg[vo.days].Add(vo);
            }
        }

        giftCfg = HotSingleton<ConfigNewPreferentialMgr>.Ins.GetAllTabel();
        integralCfg = HotSingleton<ConfigNewIntegralMgr>.Ins.GetAllTabel();
    }

    private void InitView(GComponent ui, UIWindowBase uiWindowBase) {
        this.window = (UI_SevenDayBeginnerActivityView)limitActivitiesWindowUI.m_SevenDayBeginnerActivityView;
        // The four boxes are found by the names pointBtn0 to pointBtn3 and keyed 0 to 3. Button i
        // pairs with the points row with key i + 1.
        for (int i = 0; i < 4; i++) {
            UI_PointBtn m = window.GetChild(string.Format("pointBtn{0}", i)) as UI_PointBtn;
            awardItemList.Add(i, m);
        }

        InitBtns();
        InitList();
        //进度条上面的图片位置
        for (int i = 0; i < awardItemList.Count; i++) {
            UI_PointBtn item = awardItemList[i];
            ConfigNewIntegralVO cfg = integralCfg[i + 1];
            // Each box sits along the bar in proportion to its points over the bar's current max.
            // For example, with the bar at x 100, width 400, max 100 and points 25, the box goes
            // to 100 + 400 * 0.25 = 200.
            item.x = window.m_progressBar.x + window.m_progressBar.width * (float)(cfg.points / window.m_progressBar.max);
        }
    }
    /// <summary>
    /// 初始化信息列表
    /// </summary>
    private void InitList() {
        // The renderers run whenever numItems is set: DayRender from ReFreshDayList and TaskRender
        // from RefreshTaskList.
        window.m_dayList.itemRenderer = DayRender;
        window.m_taskList.itemRenderer = TaskRender;
    }

    private void TaskRender(int index, GObject item) {
        UI_SevenDayTaskItem m = item as UI_SevenDayTaskItem;
        m.m_rewardList.RemoveChildrenToPool();
        // Config and server task data are matched by position within the selected day, so both
        // lists must hold tasks in the same order and count.
        ConfigNewNoviceVO cfg = dayCfg[selectDay][index];

        PBNoviceTaskInfo vo = pBNoviceTaskInfoDic[selectDay].TaskInfos[index];
        for (int i = 0; i < cfg.reward.Count; i++) {
            UI_PublicItem rewardItem = m.m_rewardList.AddItemFromPool() as UI_PublicItem;
            List<int> reward = cfg.reward[i];
            Item itemInfo = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
            item.data = itemInfo;
            FGUIUtils.SetPublicItem(rewardItem, itemInfo, "", true);
            rewardItem.onClick.Remove(onClickItem);
            rewardItem.data = reward[0];
            rewardItem.onClick.Add(onClickItem);
        }

        // Progress is clamped to the target in assignment[1]. With a target of 10 and a server
        // value of 15, the bar shows 10 of 10.
        if (vo.Value <= cfg.assignment[1]) {
            m.m_progressBar.value = vo.Value;
            m.m_progressBar.max = cfg.assignment[1];
        } else {
            m.m_progressBar.value = m.m_progressBar.max = cfg.assignment[1];
        }

        // 操作状态
        if (vo.IsGet == true) {
            m.m_btnCtr.selectedIndex = 2;
        } else if (vo.Value < cfg.assignment[1]) {
            m.m_btnCtr.selectedIndex = 1;
        } else {
            m.m_btnCtr.selectedIndex = 0;
        }

        m.m_title.text = FGUIUtils.GetStringByLangID(cfg.describe);
        m.m_progressValue.SetVar("point", cfg.integral.ToString()).FlushVars();
        int state = m.m_btnCtr.selectedIndex;
        // The rendered state goes onto the button's data, so a click acts on the state shown at
        // the last render.
        GotSevenDayTaskRewardItem gotReward = new GotSevenDayTaskRewardItem(cfg.id, state, 0, null, cfg);
        m.m_getRewardBtn.data = gotReward;
        m.m_getRewardBtn.onClick.Add(GetReward);
    }

    private void GetReward(EventContext context) {
        GotSevenDayTaskRewardItem gotReward = (GotSevenDayTaskRewardItem)context.sender.data;
        // State 0 sends the claim request. State 1 follows the task's gotips hint, whose first
        // value picks the kind and second is its parameter. State 2 does nothing.
        if (gotReward.state == 0) {
            Log.Zero2(string.Format("请求获取任务奖励，奖励对应配置id为{0}", gotReward.id));
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqNewNoviceGetTaskReward(gotReward.id);
        } else if (gotReward.state == 1) {
            int type = gotReward.newCfg.gotips[0];
            int param = gotReward.newCfg.gotips[1];
            if (type == 1) {
                // npc到达
                Log.Zero2(string.Format("前往npc为:{0}", param));
                ConfigNpcVO cfg = HotSingleton<ConfigNpcMgr>.Ins.getVO(param);
                int x = cfg.borncenter[0];
                int y = cfg.borncenter[1];
                int floorId = cfg.floorid;
				// Moves toward the NPC's borncenter point on its floor, then closes the activity
				// window so the move can be seen.
				limitActivitiesWindow.AutoMove(floorId, x, y);
				Singleton<WindowManager>.Instance.Close<LimitActivitiesWindow>();
            } else if (type == 2) {
                // 系统仪提示
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(param);
            }else if (type == 3)
            {
                // 打开界面
                Singleton<WindowManager>.Instance.OpenWindowById(param);
                limitActivitiesWindow.Close();
            }
        }
    }

    /// <summary>
    /// Index is zero-based and the day is index + 1. Days up to CurDay are drawn as done (1) when
    /// every task reached its target, otherwise as open (0). Later days are drawn locked (2) and
    /// disabled.
    /// </summary>
    private void DayRender(int index, GObject item) {
        UI_TreeNewItem1 m = item as UI_TreeNewItem1;
        bool hasHongDian = false;
        bool over = true;
        m.enabled = true;
        if ((index + 1) <= this.cmdInfo.CurDay) {
            foreach (PBNoviceTaskInfo info in pBNoviceTaskInfoDic[index+1].TaskInfos)
            {
                ConfigNewNoviceVO oo = HotSingleton<ConfigNewNoviceMgr>.Ins.getVO(info.TaskConfigId);
                //任务值大于等于配置
                if (info.Value < oo.assignment[1])
                {
                    over = false;
                    break;
                }
            }

            // The red point shows when any task has reached its target but is not yet claimed.
            foreach (PBNoviceTaskInfo info in pBNoviceTaskInfoDic[index + 1].TaskInfos)
            {
                ConfigNewNoviceVO oo = HotSingleton<ConfigNewNoviceMgr>.Ins.getVO(info.TaskConfigId);
                //任务值大于等于配置
                if (info.IsGet == false &&info.Value >= oo.assignment[1])
                {
                    hasHongDian = true;
                    break;
                }
            }

            //周期内
            if (over)
            {
                m.m_btnState.selectedIndex = 1;
            }
            else
            {
                m.m_btnState.selectedIndex = 0;
            }
        } else {
            m.m_btnState.selectedIndex = 2;
            m.enabled = false;
        }
        m.m_redpoint.visible = hasHongDian;
        
        // The day number stored here is read back by DayClick.
        m.data = index + 1;
        m.onClick.Add(DayClick);
    }

    /// <summary>
    /// 天数点击
    /// </summary>
    /// <param name="context"></param>
    private void DayClick(EventContext context) {
        // Changing the day redraws the tasks and the gift pack info for that day.
        selectDay = Convert.ToInt32( context.sender.data);
        Log.Zero2(string.Format("点击了,第{0}天", selectDay));
        RefreshTaskList();
    }

    private void InitBtns() {
        window.m_buyBtn.onClick.Add(BuyClick);
    }

    #region view
    private void GetPointReward(EventContext context) {
        int id = Convert.ToInt32(context.sender.data);
        Log.Zero2(string.Format("请求获取积分奖励，奖励对应配置id为{0}", id));
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqNewNoviceGetIntegralReward(id);
    }

    private void BuyClick() {
        // 可以买礼包的id
        int canBuyId = giftCfg[selectDay].price;
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqBuyNewNoviceDay(canBuyId);
    }

    private void clearTimer() {
        if (this.m_timer != null) {
            this.m_timer.Stop();
            this.m_timer = null;
        }
    }

    public override void Close() {
        clearTimer();
        base.Close();
    }

    private void RefreshView(AckNewNoviceSevenDay info) {
        if (this.isOpen == false) {
            return;
        }
        // The call order matters. RefreshDayCmdInfo must come before RefreshTips and the day list,
        // which index pBNoviceTaskInfoDic. The final simulated click on the selected day's item
        // redraws its task list.
        this.cmdInfo = info;
        timeCount = (int)cmdInfo.LastTime;
        RefreshPointBtns();
        RefreshDayCmdInfo();
        SetTimer();
        Refreshrogress();
        RefreshTips();
        ReFreshDayList();
        // Uses selectDay - 1 because list children are zero-based while days start at 1.
        window.m_dayList.GetChildAt(selectDay - 1).onClick.Call();
    }
    private void ReFreshDayList()
    {
        window.m_dayList.numItems = dayCfg.Count;
    }

    private void RefreshTips() {
        if (cmdInfo == null) {
            return;
        }
        ConfigNewPreferentialVO cfg = giftCfg[selectDay];
        window.m_pointValue.text = cfg.giftintegral.ToString();
        List<int> reward = cfg.reward[0];
        window.m_giftbagBtn.onClick.Remove(onClickItem);
        window.m_giftbagBtn.data = reward[0];
        Item itemInfo = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
        FGUIUtils.SetPublicItem(window.m_giftbagBtn as UI_PublicItem, itemInfo, "", true);
        window.m_giftbagBtn.onClick.Add(onClickItem);
        // 判断是否首次充值
        window.m_firstBuyTIpsGroup.visible = !pBNoviceTaskInfoDic[selectDay].IsBuy;
        (window.m_buyBtn.GetChild("title") as GTextField).SetVar("costNum", HotSingleton<ConfigPayMgr>.Ins.getVO(cfg.price).rmb.ToString()).FlushVars();
        window.m_preferentialText.SetVar("prizeValue", cfg.odds.ToString()).FlushVars();
        // The buy button stays active only while purchases remain for the selected day; at 0 it is
        // disabled.
        window.m_buyBtn.enabled = pBNoviceTaskInfoDic[selectDay].LastBuyTimes > 0;
        window.m_buyCount.SetVar("count",
            pBNoviceTaskInfoDic[selectDay].LastBuyTimes.ToString()).FlushVars();
    }

    private void RefreshPointBtns() {
        for (int i = 0; i < awardItemList.Count; i++) {
            UI_PointBtn btn = awardItemList[i];
            ConfigNewIntegralVO cfg = integralCfg[i + 1];
            UI_PointClickBtn itemBtn = btn.m_ItemBtn;
            // 宝箱参数
            UI_PublicItem key = itemBtn.m_ItemBtn as UI_PublicItem;
            btn.m_activeNumButton.title = cfg.points.ToString();
            // Both handlers are removed before one is added, so repeated refreshes never stack
            // clicks on a box.
            itemBtn.onClick.Remove(GetPointReward);
            itemBtn.onClick.Remove(onClickItem);
            List<int> reward = cfg.reward[0];
            Item itemInfo = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
            FGUIUtils.SetPublicItem(key, itemInfo, "", true);
            // 是否领取
            // 积分大于等于配置的积分，并没有在列表中
            //   0可领取 1未达到 2已领取

            if (this.cmdInfo.Integral >= cfg.points && this.cmdInfo.GotRewardConfigId.Contains(cfg.id) == false) {
                // 可领取
                btn.m_awardCtr.selectedIndex = 0;
                itemBtn.data = cfg.id;
                itemBtn.onClick.Add(GetPointReward);
            } else {
                // 已领取or没有领取
                btn.m_awardCtr.selectedIndex = this.cmdInfo.GotRewardConfigId.Contains(cfg.id)? 2 : 1;
                itemBtn.data = reward[0];
                itemBtn.onClick.Add(onClickItem);
            }
        }
    }

    private void onClickItem(EventContext context) {
        // Sender data holds the item id taken from the first value of a reward entry.
        int id = Convert.ToInt32(context.sender.data);
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(id,TipsType.NormalItem,context.data);
    }
    #endregion

    #region data
    private void RefreshDayCmdInfo() {
        // A fresh dictionary is built on every reply, keyed by day config id. If an id repeats,
        // the later entry wins.
        pBNoviceTaskInfoDic = new Dictionary<int, PBNoviceDayInfo>();
        // 天数
        foreach (PBNoviceDayInfo info in cmdInfo.DayInfos) {
            if (pBNoviceTaskInfoDic.ContainsKey(info.DayConfigId) == false) {
                pBNoviceTaskInfoDic.Add(info.DayConfigId, info);
            } else {
                pBNoviceTaskInfoDic[info.DayConfigId] = info;
            }
        }
    }

    private void RefreshTaskList() {
        // Setting numItems runs TaskRender once per configured task of the selected day.
        window.m_taskList.numItems = dayCfg[selectDay].Count;
        RefreshTips();
    }

    private void Refreshrogress() {
        // 积分数量
        window.m_progressValue.text = cmdInfo.Integral.ToString();
        window.m_progressBar.value = cmdInfo.Integral;
        window.m_progressBar.max = maxValue;
        window.m_progressBar.text = "";
    }

    private void SetTimer() {
        // A timer is created only when none is running, so later replies do not restart it. They
        // only reset timeCount, which the running callback keeps counting down.
        if (this.m_timer == null) {
            this._dateItem = new Utils.DateItem(0, 0, 0, 0);
            this.m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeCount, 1f, TimeOutCallBack, null);
        }
    }

    private void TimeOutCallBack(FixedTimer obj) {
        // Reaching zero stops the timer and leaves the last text on screen.
        timeCount--;
        if (timeCount <= 0) {
            clearTimer();
            return;
        } else {
            // Utils fills _dateItem from the remaining seconds. Only day and hour are shown, each
            // padded to two digits, so 3 becomes 03.
            this._dateItem = Utils.TimeDayHourMinuteSec(timeCount, ((Utils.DateItem)this._dateItem));
            window.m_timeContent
                .SetVar("day", _dateItem.day.ToString("00"))
                .SetVar("hour", _dateItem.hour.ToString("00"))
                .FlushVars();
        }
    }
    #endregion
}
