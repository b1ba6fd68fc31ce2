/*
 * Drives a continuous-recharge activity panel with a row of milestone reward boxes, a list of
 * per-day rewards, a progress bar, today's recharge amount and a receive button. Init wires the
 * controls once and binds each config entry that has a non-empty daysReward to a "reward_N" child.
 * Show and the ACTIVITY_COMMON_UPDATE event both reach refreshActivity, which re-reads the
 * activity from ActivityModel into currentActivityData and then runs every refresh step against
 * that shared value. The state getters fall back to 0 when the data is missing or shorter than the
 * config. The receive button and any claimable box send ReqActivityTakeReward, and both recharge
 * buttons open RechargeWindow.
 */
using ILGame;
using BrinoVex;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UI_LimitActivity;

public class ContinuousRechargeView : UIViewBase
{
    UI_LimitActivityWindow m_limitActivityWindow;
    private LimitActivityWindow m_mainWindow;
    private UI_ContinuousRechargeView m_view;

    /// <summary>
    /// Maps a config ID to its milestone box widget and is filled in config order by initRewardBox;
    /// Dictionary.Add throws if two config entries share an ID.
    /// </summary>
    Dictionary<int, UI_RechargeDaysReward> boxDic = new Dictionary<int, UI_RechargeDaysReward>();
    /// <summary>
    /// Stays null until refreshActivity runs, and is also null when ActivityModel returns something
    /// other than ContinuousRechargeData, because the as-cast yields null; every reader treats null
    /// as state 0 or amount 0.
    /// </summary>
    private ContinuousRechargeData currentActivityData;
    bool m_isLotterying = false;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        // The view comes from the window's m_ContinuousRechargeView component, not from the ui
        // argument passed to Init.
        m_view = m_limitActivityWindow.m_ContinuousRechargeView;
        (m_view.m_receive as UI_Public.UI_generalButton).m_redPoint.visible = true;
        initView();
    }

    private void initView()
    {
        initRewardBox();
        m_view.m_receive.onClick.Add(onReceiveClick);
        m_view.m_recharge.onClick.Add(onRechargeClick);
        m_view.m_continue.onClick.Add(onRechargeClick);
        m_view.m_daliyRewards.itemRenderer = dailyRewardRender;
        // The bar's maximum is the number of config entries, and refreshBar later sets its value
        // from Process.
        m_view.m_bar.max = ConfigContinuousRechargeMgr.Ins.GetAllReward().Count;
    }

    private void initRewardBox()
    {
        boxDic.Clear();
        List<ConfigContinuousRechargeVO> datas = ConfigContinuousRechargeMgr.Ins.GetAllReward();
        // index advances only for entries that have daysReward, so the box names stay contiguous:
        // if only the third and seventh entries carry days rewards, they bind reward_0 and
        // reward_1.
        int index = 0;
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigContinuousRechargeVO csv = datas[i];
            if (csv.daysReward.Count > 0)
            {
                UI_RechargeDaysReward box = m_view.GetChild("reward_" + index) as UI_RechargeDaysReward;
                box.onClick.Add(onBoxClick);
                index++;
                boxDic.Add(csv.ID, box);

            }
        }
    }

    private void refreshBoxRewards()
    {
        List<ConfigContinuousRechargeVO> datas = ConfigContinuousRechargeMgr.Ins.GetAllReward();
        // The final-reward text uses the last config entry: its ID fills "day", and the first
        // element of its first daysReward row is passed to GetItemName for "gift".
        m_view.m_finalRewardText.SetVar("day", datas[datas.Count - 1].ID.ToString()).SetVar("gift", FGUIUtils.GetItemName(datas[datas.Count - 1].daysReward[0][0])).FlushVars();
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigContinuousRechargeVO csv = datas[i];
            if (csv.daysReward.Count > 0)
            {
                UI_RechargeDaysReward box;
                if (boxDic.TryGetValue(csv.ID, out box))
                {
                    fillRewardBox(box, csv);
                }
            }
        }
    }

    private void fillRewardBox(UI_RechargeDaysReward box, ConfigContinuousRechargeVO csv)
    {
        box.m_txtDays.SetVar("day", csv.ID.ToString()).FlushVars();
        // A config ID of exactly 6 switches the box to reward type 1, and every other ID uses type
        // 0.
        if (csv.ID == 6)
        {
            box.m_rewardType.selectedIndex = 1;
        }
        else
        {
            box.m_rewardType.selectedIndex = 0;
        }
        // Elements 0 and 1 of the first daysReward row become the first and third arguments, and
        // element 2 is passed when present, otherwise 1.
        var itemData = new CommonConfigItemData().Creation(csv.daysReward[0][0], 0, csv.daysReward[0][1], 0, csv.daysReward[0].Count > 2 ? csv.daysReward[0][2] : 1, true);
        m_mainWindow.setItemData(box.m_item, itemData);
        // Storing the config on the box lets onBoxClick recover it from the event sender.
        box.data = csv;
        refreshRewardState(box, csv);
    }

    /// <summary>
    /// Looks up the box state by config ID in DailyRewardBoxStates and returns 0 for a missing key
    /// or missing data; onBoxClick treats 1 as claimable.
    /// </summary>
    private int getBoxState(ConfigContinuousRechargeVO csv)
    {
        if (currentActivityData == null)
        {
            return 0;
        }
        if (currentActivityData.DailyRewardBoxStates.ContainsKey(csv.ID))
        {
            return currentActivityData.DailyRewardBoxStates[csv.ID];
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// The per-day arrays are indexed by ID minus 1, so ID 3 reads element 2; the Length &gt;= ID
    /// check returns 0 instead of reading past the end.
    /// </summary>
    private int getDailyRewardState(ConfigContinuousRechargeVO csv)
    {
        if (currentActivityData == null)
        {
            return 0;
        }
        if (currentActivityData.DailyRewardListStates.Length >= csv.ID)
        {
            return currentActivityData.DailyRewardListStates[csv.ID - 1];
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Uses the same ID-minus-1 indexing and fallback to 0 as getDailyRewardState, but reads
    /// DailyRewardListProcesses.
    /// </summary>
    private int getDailyRewardPrecess(ConfigContinuousRechargeVO csv)
    {
        if (currentActivityData == null)
        {
            return 0;
        }
        if (currentActivityData.DailyRewardListProcesses.Length >= csv.ID)
        {
            return currentActivityData.DailyRewardListProcesses[csv.ID - 1];
        }
        else
        {
            return 0;
        }
    }
    private void refreshRewardState(UI_RechargeDaysReward box, ConfigContinuousRechargeVO csv)
    {
        // The box state value is used directly as the controller page index.
        box.m_rewardState.selectedIndex = getBoxState(csv);
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        // Removes the same handler that AddListener registered, so each pair of calls stays
        // balanced.
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshActivity();
    }
    private void refreshDailyReward()
    {
        // Setting numItems makes the list call dailyRewardRender once per index, with one row per
        // config entry.
        m_view.m_daliyRewards.numItems = ConfigContinuousRechargeMgr.Ins.GetAllReward().Count;
    }
    private void refreshTodayRecharge()
    {
        if (currentActivityData == null || currentActivityData.DailyRewardListProcesses.Length == 0)
        {
            m_view.m_txtRecharge.SetVar("money", "0").FlushVars();
            return;
        }
        // Today's amount is the last element of DailyRewardListProcesses.
        m_view.m_txtRecharge.SetVar("money", currentActivityData.DailyRewardListProcesses[currentActivityData.DailyRewardListProcesses.Length - 1].ToString()).FlushVars();
        if (SDKManager.Ins.IsForeignOrArea() == true)
        {
            // Foreign or area builds treat the value as cents and overwrite the text: 1250 becomes
            // "12.50".
            float price = currentActivityData.DailyRewardListProcesses[currentActivityData.DailyRewardListProcesses.Length - 1] / 100f;
            m_view.m_txtRecharge.SetVar("money", price.ToString("#0.00")).FlushVars();
        }
    }

    private void refreshBar()
    {
        m_view.m_bar.value = currentActivityData == null ? 0 : currentActivityData.Process;
        m_view.m_txtDay.text = currentActivityData == null ? "0" : currentActivityData.Process.ToString();
    }

    private void dailyRewardRender(int index, GObject obj)
    {
        UI_RechargeReward item = obj as UI_RechargeReward;
        // The row index maps straight into GetAllReward, which is the same list whose Count set
        // numItems.
        ConfigContinuousRechargeVO csv = ConfigContinuousRechargeMgr.Ins.GetAllReward()[index];
        // The inner list carries the config so that rewardRender can reach it through
        // obj.parent.data.
        item.m_rewards.data = csv;
        item.m_rewards.itemRenderer = rewardRender;
        // itemRenderer is assigned before numItems, so the inner rows render with rewardRender as
        // soon as the count is set.
        item.m_rewardState.selectedIndex = getDailyRewardState(csv);
        item.m_rewards.numItems = csv.rechargeReward.Count;
        item.m_txtNormalDay.text = csv.ID.ToString();
        item.m_txtReceive.text = csv.ID.ToString();
    }
    private void rewardRender(int index, GObject obj)
    {
        UI_Public.UI_ItemPublicFrame item = obj as UI_Public.UI_ItemPublicFrame;
        ConfigContinuousRechargeVO csv = obj.parent.data as ConfigContinuousRechargeVO;
        List<int> reward = csv.rechargeReward[index];
        var itemData = new CommonConfigItemData().Creation(reward[0], 0, reward[1], 0, reward.Count > 2 ? reward[2] : 1, true);
        m_mainWindow.setItemData(item, itemData);
    }
    private void onAvtivityUpdate()
    {
        // Updates that arrive while the panel is hidden are dropped; Show performs the refresh
        // instead.
        if (m_view.visible)
        {
            refreshActivity();
        }
    }
    private void refreshActivityTime()
    {
        if (currentActivityData != null)
        {
            m_view.m_txt_time.SetVar("time", currentActivityData.StartTime.ReturnActivityTime(currentActivityData.EndTime, true)).FlushVars();

            List<ConfigContinuousRechargeVO> datas = ConfigContinuousRechargeMgr.Ins.GetAllReward();
            if (datas.Count > 0)
            {
                // The Douyin iOS branch selects price type 1 and shows charged times 10, so 6
                // shows as 60.
                if (ConfigServiceMgr.Ins.IsDouyinIOSOpen() == true)
                {
                    m_view.m_ctrl_price_type.selectedIndex = 1;
                    m_view.m_txt_num.SetVar("num", (datas[0].charged * 10).ToString()).FlushVars();
                }
                else
                {
                    m_view.m_ctrl_price_type.selectedIndex = 0;
                    m_view.m_txt_num.text = datas[0].charged.ToString();
                    if (SDKManager.Ins.IsForeignOrArea())
                    {
                        // Foreign or area builds override the default branch with type 2 and show
                        // chargedCent divided by 100 after GAME_PAY_COIN, so 599 shows as that
                        // prefix followed by "5.99".
                        m_view.m_ctrl_price_type.selectedIndex = 2;
                        var value = datas[0].chargedCent / 100f;
                        m_view.m_txt_num.text = GameConfig.GAME_PAY_COIN + value.ToString("#0.00");
                    }
                }
            }
        }
    }

    private void refreshBtn()
    {
        if(currentActivityData == null)
        {
            m_view.m_rewardType.selectedIndex = 0;
            return;
        }
        // Button state: any day in state 1 gives page 1; otherwise a last day in state 2 gives
        // page 2; otherwise page 0.
        bool hasCanRev = false;
        foreach (var state in currentActivityData.DailyRewardListStates)
        {
            if (state == 1)
            {
                hasCanRev = true;
                break;
            }
        }
        if (hasCanRev)
        {
            //可领取
            m_view.m_rewardType.selectedIndex = 1;
        }
        else if(currentActivityData.DailyRewardListStates[currentActivityData.DailyRewardListStates.Length - 1] == 2)
        {
            //已领取
            m_view.m_rewardType.selectedIndex = 2;
        }
        else
        {
            //未达成
            m_view.m_rewardType.selectedIndex = 0;
        }
    }

    private void refreshActivity()
    {
        if (!m_view.visible)
        {
            return;
        }
        // The activity is fetched first because every following step reads currentActivityData.
        currentActivityData = ActivityModel.Ins.GetActivityByType(ActivityType.ContinuousRecharge) as ContinuousRechargeData;
        refreshActivityTime();
        refreshDailyReward();
        refreshBoxRewards();
        refreshTodayRecharge();
        refreshBar();
        refreshBtn();
    }


    private void onReceiveClick()
    {
        // The receive button sends ID 0, while box clicks send the box's config ID.
        ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.ContinuousRecharge, 0);
    }

    private void onRechargeClick()
    {
        Singleton<WindowManager>.Instance.Open<RechargeWindow>();
    }

    private void onBoxClick(EventContext @event)
    {
        ConfigContinuousRechargeVO csv = (@event.sender as GObject).data as ConfigContinuousRechargeVO;
        // Only state 1 sends a request; StopPropagation keeps that click from bubbling further.
        if (getBoxState(csv) == 1)
        {
            @event.StopPropagation();
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.ContinuousRecharge, csv.ID);
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
