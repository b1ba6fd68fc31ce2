/*
 * Runs a limited-activity panel of tabbed tasks for one task type. Show takes that type from its
 * first argument, groups mission config by tab, places four points-reward buttons along a progress
 * bar and asks the server for task state. The reply comes back through the update event to
 * RefreshView, which sets the lock and countdown state, indexes the server records by tab id,
 * rebuilds the tab list and simulates a click on the selected tab; DayClick then sorts and renders
 * that tab's tasks and gift-bag section. A one-second repeating timer counts the shown time down.
 * Bag resource updates redraw the points bar, and they play a flying-icon animation when a claim
 * or purchase has recorded a start position. Tab ids are taskType * 1000 + one-based position, and
 * selectDay holds such an id.
 */
using ProtoVO;
using UI_Public;
using FairyGUI;
using ILGame;
using Zero;
using BrinoVex;
using System;
using System.Collections.Generic;
using UI_Activitys;
using UnityEngine;

/// <summary>
/// 进阶任务View
/// </summary>
public class BeginnerTaskActivityView : UIViewBase
{
    /// <summary>
    /// Owning window, used for the visibility check, item icon setup and auto-move.
    /// </summary>
    LimitActivitiesWindow limitActivitiesWindow;
    UI_LimitActivitiesWindow limitActivitiesWindowUI;
    /// <summary>
    /// This view's component inside the window UI; all widgets below are read from it.
    /// </summary>
    UI_BeginnerTaskActivityView window;
    /// <summary>
    /// 任务数据
    /// </summary>
    private Dictionary<int, List<ConfigNoviceMissionVO>> dayCfg;
    /// <summary>
    /// 礼包数据
    /// </summary>
    private Dictionary<int, ConfigNoviceGiftVO> giftCfg;
    /// <summary>
    /// 积分列表数据
    /// </summary>
    private List<ConfigNoviceCreditsGiftVO> integralCfg;
    /// <summary>
    /// 奖励积分项list
    /// </summary>
    private Dictionary<int, UI_BeginnerPointBtn> awardItemList;
    /// <summary>
    /// 初级任务信息
    /// </summary>
    private AckNewbieTask cmdInfo;
    /// <summary>
    /// 按任务Id做的对应字典
    /// </summary>
    private Dictionary<int, PBNewbieTaskInfo> pBNoviceTaskInfoDic;
    /// <summary>
    /// 1秒刷新一次
    /// </summary>
    FixedTimer m_timer;
    /// <summary>
    /// 倒计时剩余秒数
    /// </summary>
    public int timeCount;
    /// <summary>
    /// 进度条最大值(积分最大值)
    /// </summary>
    private int maxValue;
    /// <summary>
    /// 当前选项对应的任务分页（选择分页的时候不要放日id，分页根本没有这个数据，但是当前任务类型是确定的）
    /// </summary>
    private int selectDay = 1;
    /// <summary>
    /// 任务类型
    /// </summary>
    private int taskType;
    /// <summary>
    /// 动画渐变的位置
    /// </summary>
    Vector2 nowAniOriginPos;


    /// <summary>
    /// Caches the window parts and wires the handlers once; list renderers then fire each time a
    /// list's numItems is set.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase uiWindowBase)
    {
        base.Init(ui, uiWindowBase);
        limitActivitiesWindow = getWindow<LimitActivitiesWindow>();
        limitActivitiesWindowUI = getUiWindow<UI_LimitActivitiesWindow>();
        window = limitActivitiesWindowUI.m_BeginnerTaskActivityView;
        awardItemList = new Dictionary<int, UI_BeginnerPointBtn>();
        // Buttons pointBtn0..pointBtn3 are keyed 0..3, so awardItemList index i pairs with
        // integralCfg[i] in Show, RefreshPointBtns and updateIntegralShow; integralCfg therefore
        // needs at least four entries.
        for (int i = 0; i < 4; i++)
        {
            UI_BeginnerPointBtn awardItem = window.GetChild(string.Format("pointBtn{0}", i)) as UI_BeginnerPointBtn;
            awardItemList.Add(i, awardItem);
            awardItem.onClick.Add(GetPointReward);
        }
        window.m_buyBtn.onClick.Add(BuyClick);
        window.m_dayList.itemRenderer = DayRender;
        window.m_taskList.itemRenderer = TaskRender;
        window.m_giftbagBtnList.itemRenderer = giftBagBtnRenderer;
        // Hides the effect again after its single play, started in integralComplete.
        window.m_beginnerEffect.onPlayEnd.Add(beginnerEffectEnd);
    }

    /// <summary>
    /// Groups every mission config row of the current taskType by its btnid (the tab id) and loads
    /// the gift and points config for that type.
    /// </summary>
    private void InitData()
    {
        var data = HotSingleton<ConfigNoviceMissionMgr>.Ins.GetAllTabel();
        if (dayCfg == null)
        {
            dayCfg = new Dictionary<int, List<ConfigNoviceMissionVO>>();
        }
        // Cleared on every call so tabs of a previously shown type do not remain.
        dayCfg.Clear();
        foreach (var item in data)
        {
            if (item.Value.taskType == taskType)
            {
                if (!dayCfg.ContainsKey(item.Value.btnid))
                {
                    dayCfg[item.Value.btnid] = new List<ConfigNoviceMissionVO>();
                }
                dayCfg[item.Value.btnid].Add(item.Value);
            }
        }
        giftCfg = HotSingleton<ConfigNoviceGiftMgr>.Ins.GetAllTabel(taskType);
        integralCfg = HotSingleton<ConfigNoviceCreditsGiftMgr>.Ins.GetAllTabel(taskType);
        // The bar maximum is the last entry's threshold, so an empty integralCfg throws here. With
        // thresholds 100, 200, 300 and 400 the max is 400, and Show places the first button at a
        // quarter of the bar width.
        maxValue = integralCfg[integralCfg.Count - 1].points[0][1];
        window.m_progressBar.max = maxValue;
    }

    public override void AddListener()
    {
        // RefreshView receives the server reply to ReqNewbieTask and to the claim and buy
        // requests; resource changes redraw the points bar.
        EventDispatcher.AddEventListener<AckNewbieTask>(EventID.ACTIVITY_BeginnerTaskActivity_UPDATE, RefreshView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, updatePlayAttriCurrency);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckNewbieTask>(EventID.ACTIVITY_BeginnerTaskActivity_UPDATE, RefreshView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, updatePlayAttriCurrency);
        base.RemoveListener();
    }

    /// <summary>
    /// The timer is created only when none exists and is kept until Close, so showing the view
    /// again reuses it.
    /// </summary>
    public override void Show(params object[] data)
    {
        if (m_timer == null)
        {
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1.0f, TimeOutCallBack);
        }
        // Resetting the origin makes the first points redraw after showing instant rather than
        // animated.
        nowAniOriginPos = Vector2.zero;
        // Only an int argument reloads config and requests data; without one the previous type and
        // data are kept.
        if (data != null && data.Length > 0 && data[0] is int)
        {
            taskType = (int)data[0];
            InitData();
            for (int i = 0; i < awardItemList.Count; i++)
            {
                UI_BeginnerPointBtn awardItem = awardItemList[i];
                ConfigNoviceCreditsGiftVO cfg = integralCfg[i];
                // x = bar.x + bar.width * threshold / max; with bar x 50, width 400, threshold 200
                // and max 400 the button sits at 250.
                awardItem.x = window.m_progressBar.x + window.m_progressBar.width * (float)((float)cfg.points[0][1] / (float)window.m_progressBar.max);
            }

            // taskType is one-based and the controller index is zero-based.
            window.m_taskType.selectedIndex = taskType - 1;
            // The answer arrives asynchronously through the update event and is handled by
            // RefreshView.
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqNewbieTask(taskType);
        }
        base.Show(data);
    }

    /// <summary>
    /// Applies a server reply. Replies are dropped while the view is hidden or when they belong to
    /// another task type.
    /// </summary>
    private void RefreshView(AckNewbieTask info)
    {
        if (!limitActivitiesWindow.IsShowBeginnerView() || info.Type != taskType)
        {
            return;
        }
        cmdInfo = info;
        // Before OpenTime the view is locked and counts down to opening; afterwards it is unlocked
        // and counts down LastTime.
        if (info.OpenTime > HotSingleton<ZeroTimerManager>.Ins.ServerTime)
        {
            window.m_isUnLockCon.selectedIndex = 0;
            timeCount = (int)(info.OpenTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        }
        else
        {
            window.m_isUnLockCon.selectedIndex = 1;
            timeCount = (int)info.LastTime;
        }
        // Writes the text now so it does not wait for the next timer tick.
        window.m_timeContent.SetVar("time", getTimeDisplayText()).FlushVars();
        //刷新进度条文本
        RefreshPointBtns();
        // Records are keyed by their TaskType field. DayRender, DayClick and TaskRender look them
        // up by tab id, so that field has to match btnid.
        if (pBNoviceTaskInfoDic == null)
        {
            pBNoviceTaskInfoDic = new Dictionary<int, PBNewbieTaskInfo>();
        }
        pBNoviceTaskInfoDic.Clear();
        for (int i = 0; i < cmdInfo.TaskInfo.Count; i++)
        {
            PBNewbieTaskInfo item = cmdInfo.TaskInfo[i];
            pBNoviceTaskInfoDic[item.TaskType] = item;
        }
        // Setting numItems calls DayRender once per tab.
        window.m_dayList.numItems = dayCfg.Count;
        // selectDay % 1000 gives the one-based position; for example 2003 gives 3, and with only
        // two tabs the selection falls back to 1.
        if (selectDay % 1000 > dayCfg.Count)
        {
            selectDay = 1;
        }
        // The simulated click goes through DayClick, so sorting, the task list and the gift
        // section are all refreshed; it relies on DayRender having attached DayClick to that item.
        window.m_dayList.GetChildAt((selectDay % 1000) - 1).onClick.Call();
    }

    /// <summary>
    /// 选择期数(日)
    /// </summary>
    private void DayRender(int index, GObject item)
    {
        // Renders one tab button: its title, days left before opening while locked, or its
        // completion state and red dot once unlocked.
        UI_TreeNewItem1 btn = item as UI_TreeNewItem1;
        // For taskType 2 and index 0 the id is 2001; only config whose btnid follows this scheme
        // is found.
        int realdDayIndex = taskType * 1000 + index + 1;
        // Items are recycled, so the state is reset before it is filled in again.
        btn.m_redpoint.visible = false;
        btn.m_btnState.selectedIndex = 0;
        if (dayCfg.ContainsKey(realdDayIndex))
        {
            var day = dayCfg[realdDayIndex];
            if (day != null && day.Count > 0)
            {
                btn.title = FGUIUtils.FormatStringByLangID(day[0].btndescibe);
                if (cmdInfo.OpenTime > HotSingleton<ZeroTimerManager>.Ins.ServerTime)
                {
                    btn.m_isShowDayCon.selectedIndex = 1;
                    // Whole days to opening plus one; 90000 seconds gives 90000 / 86400 = 1, then
                    // 2. The value is clamped to at least 1.
                    int activityDayTimes = (int)((cmdInfo.OpenTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime) / (24 * 60 * 60)) + 1;
                    activityDayTimes = activityDayTimes < 1 ? 1 : activityDayTimes;
                    btn.m_dayTime.SetVar("day", activityDayTimes.ToString()).FlushVars();
                }
                else
                {
                    btn.m_isShowDayCon.selectedIndex = 0;
                    bool redPoint = false;
                    bool isAllGetReward = true;
                    // Starts at the task count and drops once for each task whose progress has
                    // reached its target, whether it was claimed or not.
                    int hasNoAwardCount = day.Count;
                    if (pBNoviceTaskInfoDic.ContainsKey(day[0].btnid))
                    {
                        for (int j = 0; j < day.Count; j++)
                        {
                            ConfigNoviceMissionVO vo = day[j];
                            for (int i = 0; i < pBNoviceTaskInfoDic[day[0].btnid].Mission.Count; i++)
                            {
                                PBMissionInfo _pBMissionInfo = pBNoviceTaskInfoDic[day[0].btnid].Mission[i];
                                // assignment[1] is the task's target value, the same value used
                                // for the progress bar in TaskRender.
                                if (_pBMissionInfo.TaskConfigId == vo.id && _pBMissionInfo.Value >= vo.assignment[1])
                                {
                                    hasNoAwardCount--;
                                    if (_pBMissionInfo.IsGet)
                                    {
                                        // A claimed task neither sets the red dot nor scans
                                        // further records; an unclaimed finished task sets the red
                                        // dot.
                                        break;
                                    }
                                    redPoint = true;
                                    break;
                                }
                            }

                        }
                        if (hasNoAwardCount > 0)
                        {
                            isAllGetReward = false;
                        }
                        // State 1 only when every task in the tab has reached its target.
                        btn.m_btnState.selectedIndex = isAllGetReward ? 1 : 0;
                    }
                    else
                    {
                        btn.m_btnState.selectedIndex = 0;
                    }
                    btn.m_redpoint.visible = redPoint;
                }
            }
            // The tab id is stored on the button for DayClick to read.
            btn.data = realdDayIndex;
            btn.onClick.Add(DayClick);
        }
    }

    /// <summary>
    /// 期数按钮点击，带参数（转到selectDay）
    /// </summary>
    private void DayClick(EventContext context)
    {
        // Reads the tab id stored by DayRender, sorts that tab's tasks in place, and renders the
        // task list and gift section.
        selectDay = (int)(context.sender as GObject).data;
        Log.Zero2($"点击的所属分页id={selectDay}");
        // Sort weights are: 1000 for no server record, 1100 for finished but unclaimed, 2000 for
        // unfinished, 11000 for claimed, each plus the id. For example, ready id 5 (1105) sorts
        // before unfinished id 3 (2003). The list is sorted in place, so TaskRender indices follow
        // this order.
        dayCfg[selectDay].Sort((a, b) =>
        {
            int aValue = 1000;
            int bValue = 1000;
            if (pBNoviceTaskInfoDic.ContainsKey(selectDay))
            {
                PBMissionInfo missionA = null;
                PBMissionInfo missionB = null;
                for (int i = 0; i < pBNoviceTaskInfoDic[selectDay].Mission.Count; i++)
                {
                    if (pBNoviceTaskInfoDic[selectDay].Mission[i].TaskConfigId == a.id)
                    {
                        missionA = pBNoviceTaskInfoDic[selectDay].Mission[i];
                    }
                    if (pBNoviceTaskInfoDic[selectDay].Mission[i].TaskConfigId == b.id)
                    {
                        missionB = pBNoviceTaskInfoDic[selectDay].Mission[i];
                    }
                }
                if (missionA != null)
                {
                    if (missionA.IsGet)
                    {
                        aValue += 10000;
                    }
                    else if (missionA.Value < a.assignment[1])
                    {
                        aValue += 1000;
                    }
                    else
                    {
                        aValue += 100;
                    }
                }
                if (missionB != null)
                {
                    if (missionB.IsGet)
                    {
                        bValue += 10000;
                    }
                    else if (missionB.Value < b.assignment[1])
                    {
                        bValue += 1000;
                    }
                    else
                    {
                        bValue += 100;
                    }
                }
            }
            aValue += a.id;
            bValue += b.id;
            return aValue - bValue;
        });
        // Setting numItems calls TaskRender for each task of the tab.
        window.m_taskList.numItems = dayCfg[selectDay].Count;
        RefreshTips();
    }

    /// <summary>
    /// 据对应天数生成列表
    /// </summary>
    private void TaskRender(int index, GObject item)
    {
        // Fills one task row: reward icons, title, progress and button state.
        UI_BeginnerTaskItem taskItem = item as UI_BeginnerTaskItem;
        taskItem.m_taskTypeCon.selectedIndex = taskType - 1;
        // Indexes the list as sorted in DayClick.
        var data = dayCfg[selectDay][index];
        PBMissionInfo info = null;
        if (pBNoviceTaskInfoDic.ContainsKey(selectDay))
        {
            for (int i = 0; i < pBNoviceTaskInfoDic[selectDay].Mission.Count; i++)
            {
                if (pBNoviceTaskInfoDic[selectDay].Mission[i].TaskConfigId == data.id)
                {
                    info = pBNoviceTaskInfoDic[selectDay].Mission[i];
                    break;
                }
            }
        }
        // The renderer is reassigned on every render because rows are recycled and it captures
        // this row's config.
        taskItem.m_rewardList.itemRenderer = (rewardIndex, rewardItem) =>
        {
            CommonConfigItemData rewardData = new CommonConfigItemData().Creation(data.reward[rewardIndex][0], 0, data.reward[rewardIndex][1], 0, data.reward[rewardIndex][2]);
            limitActivitiesWindow.setItemData(rewardItem, rewardData);
        };
        taskItem.m_rewardList.numItems = data.reward.Count;
        taskItem.m_title.text = FGUIUtils.GetStringByLangID(data.describe);
        // Progress is capped at the target, so 12 of 10 shows as 10.
        taskItem.m_progressBar.max = data.assignment[1];
        if (info != null)
        {
            if (info.Value <= data.assignment[1])
            {
                taskItem.m_progressBar.value = info.Value; ;
            }
            else
            {
                taskItem.m_progressBar.value = data.assignment[1];
            }
            // btnCtr 2 means claimed, 1 means unfinished (go-to button) and 0 means claimable;
            // GetReward branches on these values.
            if (info.IsGet)
            {
                taskItem.m_btnCtr.selectedIndex = 2;
            }
            else
            {
                if (info.Value < data.assignment[1])
                {
                    taskItem.m_btnCtr.selectedIndex = 1;
                }
                else
                {
                    taskItem.m_btnCtr.selectedIndex = 0;
                }
            }
        }
        else
        {
            // A task without a server record is shown as unfinished with zero progress.
            taskItem.m_btnCtr.selectedIndex = 1;
            taskItem.m_progressBar.value = 0;
        }
        // The config is stored on the button so GetReward can read it.
        taskItem.m_getRewardBtn.data = data;
        taskItem.m_getRewardBtn.onClick.Add(GetReward);
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    private void GetReward(EventContext context)
    {
        // Handles the row button: claims when claimable, otherwise follows the task's gotips
        // guidance.
        ConfigNoviceMissionVO _cfg = (context.sender as GObject).data as ConfigNoviceMissionVO;
        UI_BeginnerTaskItem _btn = ((context.sender as GObject).parent as UI_BeginnerTaskItem);
        if (_btn.m_btnCtr.selectedIndex == 0)
        {
            // While the view is locked a tip with the remaining time is shown and nothing is sent.
            if (window.m_isUnLockCon.selectedIndex == 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(30001, getTimeDisplayText());
                return;
            }
            // Records the centre of the first point-currency reward icon, in view coordinates, as
            // the start of the flying animation that updatePlayAttriCurrency plays when the points
            // change.
            for (int i = 0; i < _cfg.reward.Count; i++)
            {
                if (_cfg.reward[i][0] == ConfigDefinitionVO.NoviceMissionPoint || _cfg.reward[i][0] == ConfigDefinitionVO.AdvanceMissionPoint)
                {
                    GObject itemGObject = _btn.m_rewardList.GetChildAt(i);
                    Vector2 localToGlobalV2 = itemGObject.LocalToGlobal(Vector2.zero);
                    // Half the icon size, scaled by the list's scaleX, moves the origin from the
                    // corner to the centre.
                    nowAniOriginPos = window.GlobalToLocal(localToGlobalV2) + itemGObject.size * _btn.m_rewardList.scaleX / 2;
                    break;
                }
            }
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqGetNewbieTaskReward(taskType, _cfg.id);
        }
        else if (_btn.m_btnCtr.selectedIndex == 1)
        {
            // gotips[0] selects the action and gotips[1] its target: 1 walks to an NPC, 2 shows a
            // language tip, 3 opens a window, with gotips[2] as an optional argument.
            int gotipsType = _cfg.gotips[0];
            int gotipsId = _cfg.gotips[1];
            if (gotipsType == 1)
            {
                Log.Zero2($"前往npc为:{gotipsId}");
                var cfg = HotSingleton<ConfigNpcMgr>.Ins.getVO(gotipsId);
                var borncenter = cfg.borncenter;
                int sceneCfgPosX = borncenter[0];
                int sceneCfgPosY = borncenter[1];
                int index = cfg.floorid;
                // Starts auto-movement to the NPC's spawn point on its floor and closes the
                // activity window.
                limitActivitiesWindow.AutoMove(index, sceneCfgPosX, sceneCfgPosY);
                Singleton<WindowManager>.Instance.Close<LimitActivitiesWindow>();
            }
            else if (gotipsType == 2)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(gotipsId);
            }
            else if (gotipsType == 3)
            {
                if (_cfg.gotips.Count > 2)
                {
                    Singleton<WindowManager>.Instance.OpenWindowById(gotipsId, _cfg.gotips[2]);
                }
                else
                {
                    Singleton<WindowManager>.Instance.OpenWindowById(gotipsId);
                }
            }
        }
    }

    /// <summary>
    /// 购买点击
    /// </summary>
    private void BuyClick()
    {
        // Buys the current tab's gift bag: blocked while locked, and redirected to recharge when
        // the bag holds too little of the price item.
        if (window.m_isUnLockCon.selectedIndex == 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(30002, getTimeDisplayText());
            return;
        }
        // price[0][0] is the item id whose bag count is checked and price[0][1] is the amount
        // required.
        if (giftCfg[selectDay].price[0][1] > HotSingleton<BagModel>.Ins.GetBagItemCount(giftCfg[selectDay].price[0][0]))
        {
            //货币不足，弹充值界面
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(30003);
            Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        }
        else
        {
            ConfigNoviceGiftVO _cfg = giftCfg[selectDay];

            // Records the animation origin from the first point-currency entry in the gift list,
            // in the same way as GetReward.
            for (int i = 0; i < _cfg.reward.Count; i++)
            {
                if (_cfg.reward[i][0] == ConfigDefinitionVO.NoviceMissionPoint || _cfg.reward[i][0] == ConfigDefinitionVO.AdvanceMissionPoint)
                {
                    GObject itemGObject = window.m_giftbagBtnList.GetChildAt(i);
                    Vector2 localToGlobalV2 = itemGObject.LocalToGlobal(Vector2.zero);
                    nowAniOriginPos = window.GlobalToLocal(localToGlobalV2) + itemGObject.size * window.m_giftbagBtnList.scaleX / 2;
                    break;
                }
            }
            // The server's reply comes back through RefreshView.
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqBuyNewbieTaskGiftBag(taskType, giftCfg[selectDay].id);
        }
    }

    /// <summary>
    /// Fills the gift section for selectDay: the discount text, the remaining buys, the price and
    /// the reward icons.
    /// </summary>
    private void RefreshTips()
    {
        if (cmdInfo == null)
        {
            return;
        }
        // giftCfg has to contain the selected tab id or this throws.
        ConfigNoviceGiftVO _cfg = giftCfg[selectDay];
        window.m_preferentialText.SetVar("prizeValue", _cfg.odds.ToString()).FlushVars();
        PBNewbieTaskInfo _info = null;
        if (pBNoviceTaskInfoDic.ContainsKey(selectDay))
        {
            _info = pBNoviceTaskInfoDic[selectDay];
        }
        // Uses the server's remaining buy count and disables the button at zero; without a record
        // it shows the configured count and stays enabled.
        if (_info != null)
        {
            window.m_buyCount.SetVar("count", _info.LastBuyTimes.ToString()).FlushVars();
            window.m_buyBtn.enabled = _info.LastBuyTimes > 0;
        }
        else
        {
            window.m_buyCount.SetVar("count", _cfg.buytimes.ToString()).FlushVars();
            window.m_buyBtn.enabled = true;
        }
        (window.m_buyBtn.GetChild("title") as GTextField).SetVar("costNum", _cfg.price[0][1].ToString()).FlushVars();
        // Setting numItems calls giftBagBtnRenderer for each reward.
        window.m_giftbagBtnList.numItems = _cfg.reward.Count;
    }
    /// <summary>
    /// 礼包物品渲染
    /// </summary>
    private void giftBagBtnRenderer(int index, GObject obj)
    {
        // Each reward row's three values are passed directly to Creation.
        List<int> cfg = giftCfg[selectDay].reward[index];
        CommonConfigItemData data = new CommonConfigItemData().Creation(cfg[0], 0, cfg[1], 0, cfg[2]);
        limitActivitiesWindow.setItemData(obj, data);
    }

    /// <summary>
    /// Labels each points button with its threshold and first reward and stores the config for
    /// GetPointReward, then redraws the bar.
    /// </summary>
    private void RefreshPointBtns()
    {
        for (int i = 0; i < awardItemList.Count; i++)
        {
            UI_BeginnerPointBtn awardItem = awardItemList[i];
            ConfigNoviceCreditsGiftVO cfg = integralCfg[i];
            UI_ItemPublicFrame item = awardItem.m_ItemBtn as UI_ItemPublicFrame;
            awardItem.title = cfg.points[0][1].ToString();
            awardItem.m_taskTypeCon.selectedIndex = taskType - 1;
            List<int> rewardCfg = cfg.reward[0];
            CommonConfigItemData data = new CommonConfigItemData().Creation(rewardCfg[0], 0, rewardCfg[1], 0, rewardCfg[2], false, false);
            limitActivitiesWindow.setItemData(item, data);
            awardItem.data = cfg;
        }
        updatePlayAttriCurrency();
    }
    /// <summary>
    /// 刷新本次条积分数值（这里拆出来便于后续扩展）
    /// </summary>
    private void updatePlayAttriCurrency()
    {
        // Nothing is drawn before the first reply or while the view is hidden, because cmdInfo is
        // needed for claim states.
        if (!limitActivitiesWindow.IsShowBeginnerView() || cmdInfo == null)
        {
            return;
        }
        int valueNow = 0;
        // Type 1 reads novice points; any other type reads advance points.
        if (taskType == 1)
        {
            valueNow = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.NoviceMissionPoint);
        }
        else
        {
            valueNow = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.AdvanceMissionPoint);
        }
        // The update is instant when no origin was recorded or the value is unchanged; otherwise
        // the flying icon plays and integralComplete applies the values.
        if (nowAniOriginPos == Vector2.zero || valueNow == window.m_progressBar.value)
        {
            updateIntegralShow();
            return;
        }
        playerIntegralAni();
    }

    /// <summary>
    /// Sets each points button's claim state and the bar value, either tweened or immediate.
    /// </summary>
    private void updateIntegralShow(bool isPlayAni = false)
    {
        //积分数值
        int valueNow = 0;
        if (taskType == 1)
        {
            valueNow = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.NoviceMissionPoint);
        }
        else
        {
            valueNow = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.AdvanceMissionPoint);
        }
        for (int i = 0; i < awardItemList.Count; i++)
        {
            UI_BeginnerPointBtn awardItem = awardItemList[i];
            ConfigNoviceCreditsGiftVO cfg = integralCfg[i];
            // awardCtr 0 means claimable, 1 not reached and 2 claimed. With 250 points and
            // thresholds 100, 200 and 300, the third button gets 1.
            if (valueNow >= cfg.points[0][1] && !cmdInfo.GotRewardConfigId.Contains(cfg.id))
            {
                awardItem.m_awardCtr.selectedIndex = 0;
            }
            else
            {
                awardItem.m_awardCtr.selectedIndex = cmdInfo.GotRewardConfigId.Contains(cfg.id) ? 2 : 1;
            }
        }
        if (isPlayAni)
        {
            // Tweens over 0.2 seconds after the flying icon lands.
            window.m_progressBar.TweenValue(valueNow, 0.2f);
        }
        else
        {
            window.m_progressBar.value = valueNow;
        }
        window.m_progressValue.text = valueNow.ToString();
    }
    /// <summary>
    /// 领取积分奖励，不可领取时显示奖励信息
    /// </summary>
    private void GetPointReward(EventContext context)
    {
        // Claims a points reward in state 0; in any other state it shows a tip for the first
        // reward item.
        UI_BeginnerPointBtn _btn = context.sender as GObject as UI_BeginnerPointBtn;
        ConfigNoviceCreditsGiftVO _cfg = (context.sender as GObject).data as ConfigNoviceCreditsGiftVO;
        // Reads the awardCtr state set in updateIntegralShow.
        if (_btn.GetController("awardCtr").selectedIndex == 0)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqGetNewbieIntegralReward(taskType, _cfg.id);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(_cfg.reward[0][0], PopupViewType.ItemTips, TipsType.NormalItem, context.sender as GObject);
        }
    }

    /// <summary>
    /// Runs every second while the view is open and stops at zero instead of going negative.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        if (timeCount < 0)
        {
            timeCount = 0;
        }
        window.m_timeContent.SetVar("time", getTimeDisplayText()).FlushVars();
    }

    /// <summary>
    /// Shows at least one full day as whole days plus one followed by a language string, so 90000
    /// seconds shows 2. Anything shorter is formatted by TimeFormatLeft.
    /// </summary>
    private string getTimeDisplayText()
    {
        if (timeCount / 86400 > 0)
        {
            return (timeCount / 86400 + 1).ToString() + FGUIUtils.FormatStringByLangID(73114);
        }
        else
        {
            return Utils.TimeFormatLeft(timeCount, Utils.TimeFormatFlags.All);
        }
    }

    /// <summary>
    /// 播放积分渐变表现
    /// </summary>
    private void playerIntegralAni()
    {
        // Flies the icon from the recorded origin to the points icon in 0.4 seconds.
        window.m_beginnerAniItem.position = nowAniOriginPos;
        window.m_beginnerAniItem.visible = true;
        window.m_beginnerAniItem.m_ani.Play();
        window.m_beginnerAniItem.TweenMove(window.m_interIcon.position, 0.4f).OnUpdate(() =>
        {
            // Invalidates batching on every step so the moving object is redrawn.
            window.m_beginnerAniItem.InvalidateBatchingState();
        }).OnComplete(integralComplete);
    }
    /// <summary>
    /// When the flight ends, hides the icon, plays the effect once, tweens the bar and clears the
    /// origin so later updates are instant.
    /// </summary>
    private void integralComplete()
    {
        window.m_beginnerAniItem.visible = false;
        window.m_beginnerEffect.visible = true;
        window.m_beginnerEffect.SetPlaySettings(0, -1, 1, 0);
        window.m_beginnerEffect.playing = true;
        updateIntegralShow(true);
        nowAniOriginPos = Vector2.zero;
    }
    private void beginnerEffectEnd()
    {
        window.m_beginnerEffect.visible = false;
    }

    /// <summary>
    /// Stops and drops the timer so the next Show starts a new one.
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
    /// Stopping the timer first keeps the countdown from ticking after the view closes.
    /// </summary>
    public override void Close()
    {
        clearTimer();
        base.Close();
    }
}
