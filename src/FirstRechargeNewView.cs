/*
 * Runs a multi-day recharge activity panel inside the limited-activities window. It reads the
 * SevenRecharge activity, lists the current day's rebate shop rows with prices and bought state,
 * sets the claim button by reward state, and rotates a model preview. Init wires the list renderer
 * and buttons once. Show starts a repeating timer and calls CommonUpdate, which parses the
 * activity's Ext1, Ext2 and Ext3 into mBuyedList, mDay and mRefreshTime before UpdateView redraws.
 * Each timer tick refreshes both countdowns and, every fifth tick, advances the model. Close stops
 * the timer, so a later Show starts a new one.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_Activitys;
using BrinoVex;
using ILGame;

public class FirstRechargeNewView : UIViewBase
{
    private UI_Activitys.UI_LimitActivitiesWindow m_window;
    private LimitActivitiesWindow activitiesWindow;
    UI_Activitys.UI_FirstRechargeNewView rechargeView;
    private ILGame.UIModel mModel;
    private int mCurIndex;
    private int mCurModelIndex;
    private int mCurModel;
    /// <summary>
    /// Copied from the activity's NowRemainTime on each CommonUpdate. Each timer tick takes one off
    /// it, floored at 0. It holds -1 until the first update.
    /// </summary>
    public int timeCount = -1;
    private int selectDay = 1;
    /// <summary>
    /// Parsed from Ext3. TimeOutCallBack divides it by 1000 before subtracting the server time to
    /// get the refresh countdown.
    /// </summary>
    private long mRefreshTime;
    private int mDay = 1;//当前所处第几天
    /// <summary>
    /// Pay IDs parsed from Ext1. A shop row whose pay ID is in this list is drawn disabled and in
    /// its bought state.
    /// </summary>
    private List<int> mBuyedList = new List<int>();
    private Zero.FixedTimer m_timer = null;
    private Utils.DateItem _dateItem;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_window = getUiWindow<UI_LimitActivitiesWindow>();
        activitiesWindow = getWindow<LimitActivitiesWindow>();
        rechargeView = m_window.m_FirstRechargeNewView;

        rechargeView.m_list_reward.itemRenderer = RenderRewardItem;
        rechargeView.m_btn_recharge.onClick.Add(OnClickRecharge);
        rechargeView.m_btn_left.onClick.Add(OnClickLeft);
        rechargeView.m_btn_right.onClick.Add(OnClickRight);
        // The preview that UpdateModelShow switches between animations as mCurModelIndex changes.
        mModel = activitiesWindow.AddAnimator(100005, rechargeView.m_cnt_model);
    }

    void OnClose()
    {

    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        SetTimer();
        SetTagBtnRedPoint();
        mCurIndex = 0;
        CommonUpdate();
    }

    void SetTagBtnRedPoint()
    {
    }

    public override void Close()
    {
        base.Close();
        clearTimer();
    }

    public void CommonUpdate()
    {
        mActivityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ILGame.ActivityType.SevenRecharge);

        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // Sorting by ascending ConfigId makes mCurIndex, set to 0 by Show, pick the activity with
        // the lowest ConfigId.
        mActivityInfos.Sort((a, b) => a.ConfigId - b.ConfigId);

        mBuyedList.Clear();
        // Ext1 is a comma-separated list, e.g. "101,102" gives [101, 102]. An entry that does not
        // parse is still added as 0, because TryParse leaves buyid at 0.
        var keylist = mActivityInfos[mCurIndex].Ext1.Split(',');
        foreach (var item in keylist)
        {
            int buyid = 0;
            int.TryParse(item, out buyid);
            mBuyedList.Add(buyid);
        }
        // mDay selects both the shop rows and the day's reward config. If Ext2 does not parse,
        // TryParse sets it to 0.
        int.TryParse(mActivityInfos[mCurIndex].Ext2, out mDay);
        // A new day can bring a shorter model list. Resetting an index that is past the end stops
        // UpdateModelShow from indexing out of range.
        if (mCurModelIndex >= ModelList().Count)
            mCurModelIndex = 0;
        long.TryParse(mActivityInfos[mCurIndex].Ext3, out mRefreshTime);
        timeCount = mActivityInfos[mCurIndex].NowRemainTime;
        UpdateView();

    }

    void UpdateView()
    {

        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;
        rechargeView.m_txt_reward_name.text = getRewardName();
        UpdateModelShow();
        int payID = 0;
        int.TryParse(mActivityInfos[mCurIndex].Ext1, out payID);
        // None and GetPassed both disable the claim button. Only GetEnable enables it, with the
        // claim label.
        switch (mActivityInfos[mCurIndex].RewardState)
        {
            case ActivityRewardState.None:
                rechargeView.m_ctrl_state.selectedIndex = 0;
                rechargeView.m_btn_recharge.enabled = false;
                break;
            case ActivityRewardState.GetEnable:
                rechargeView.m_ctrl_state.selectedIndex = 1;
                rechargeView.m_btn_recharge.enabled = true;
                rechargeView.m_btn_recharge.title = FGUIUtils.GetStringByLangID(480104);
                break;
            case ActivityRewardState.GetPassed:
                rechargeView.m_ctrl_state.selectedIndex = 2;
                rechargeView.m_btn_recharge.enabled = false;
                rechargeView.m_btn_recharge.title = FGUIUtils.GetStringByLangID(520094);
                break;
        }
        // Setting numItems makes the list call RenderRewardItem once per shop row of the current
        // day.
        rechargeView.m_list_reward.numItems = HotSingleton<ConfigNewRebateShopsMgr>.Ins.getShopByDay(mDay).Count;
    }

    private void RenderRewardItem(int index, GObject itemObj)
    {
        var configNewRebateShopsVO = HotSingleton<ConfigNewRebateShopsMgr>.Ins.getShopByDay(mDay)[index];
        ConfigPayVO configPayVO = HotSingleton<ConfigPayMgr>.Ins.getVO(configNewRebateShopsVO.payID);
        UI_Activitys.UI_CntNewRechargeItem item = itemObj as UI_Activitys.UI_CntNewRechargeItem;
        // The price text is set three times in order, and each later branch overrides the earlier
        // one: rmb first, then the pay coin plus dollar for foreign or area builds, then rmb times
        // ten when IsDouyinIOSOpen is true (rmb 6 shows "60").
        item.m_txt_price.SetVar("value", configPayVO.rmb.ToString()).FlushVars();
        if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
        {
            item.m_txt_price.SetVar("value", GameConfig.GAME_PAY_COIN + configPayVO.dollar).FlushVars();
        }
        if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
        {
            item.m_ctrl_price_type.selectedIndex = 1;
            item.m_txt_price.SetVar("value", (configPayVO.rmb * 10).ToString() ?? "").FlushVars();
        }
        else
        {
            item.m_ctrl_price_type.selectedIndex = 0;
        }
        item.m_icon.url = FGUIUtils.GetLoaderUrl("UI_Public", configPayVO.icon);
        item.m_res_icon.url = FGUIUtils.GetCoinUrl(configNewRebateShopsVO.reward[0][0]);
        item.m_txt_get.text = configNewRebateShopsVO.reward[0][1].ToString();
        // Bought rows get state 1 and a disabled button. Other rows get a price button whose text
        // follows the same rmb, dollar and times-ten order as above.
        if (mBuyedList.Contains(configPayVO.ID))
        {
            item.m_btn_price.enabled = false;
            item.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            item.m_ctrl_state.selectedIndex = 0;
            item.m_btn_price.enabled = true;
            item.m_btn_price.text = configPayVO.rmb + FGUIUtils.GetStringByLangID(520490);
            if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
            {
                item.m_btn_price.text = GameConfig.GAME_PAY_COIN + configPayVO.dollar;
            }
            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                item.m_btn_price.GetController("ctrl_price_type").selectedIndex = 1;
                item.m_btn_price.GetChild("txt_price_tk").text = (configPayVO.rmb * 10).ToString() ?? "";
            }
            else
            {
                item.m_btn_price.GetController("ctrl_price_type").selectedIndex = 0;
            }
        }
        // The button carries its ConfigPayVO so that OnClickBuy can read the pay ID back from the
        // click sender.
        item.m_btn_price.data = configPayVO;
        item.m_btn_price.onClick.Add(OnClickBuy);
    }



    void OnClickBuy(EventContext context)
    {
        ConfigPayVO configPayVO = (context.sender as GButton).data as ConfigPayVO;
        // Sends the recharge request for the clicked row's pay ID.
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(configPayVO.ID);
    }

    //点击按钮
    void OnClickBtnsItem(EventContext context)
    {
        mCurModelIndex = 0;
        UpdateView();
    }

    //充值免费领取
    void OnClickRecharge(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;
        ActivityInfo activityInfo = mActivityInfos[mCurIndex];
      
        // The claim request needs the id of the current day's reward config, not just the
        // activity.
        ConfigNewRebateShopsVO reward = HotSingleton<ConfigNewRebateShopsMgr>.Ins.getRewardByDay(mDay);
        switch (mActivityInfos[mCurIndex].RewardState)
        {
            case ActivityRewardState.None:
                return;
            case ActivityRewardState.GetEnable:
                {
                    // Only GetEnable sends a request. The other states return without doing
                    // anything.
                    HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(activityInfo.ConfigId, reward.id);
                }
                break;
            case ActivityRewardState.GetPassed:
                return;
        }
    }




    void OnClickLeft(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // Steps back one and clamps at 0: index 2 becomes 1, and index 0 stays at 0.
        mCurModelIndex = --mCurModelIndex <= 0 ? 0 : mCurModelIndex;

        UpdateView();
    }

    void OnClickRight(EventContext context)
    {
        if (mActivityInfos == null || mActivityInfos.Count == 0)
            return;

        // Steps forward one and clamps at the last entry: with 3 models, index 0 becomes 1 and
        // index 1 becomes 2, and further clicks stay at 2.
        mCurModelIndex = ++mCurModelIndex >= ModelList().Count - 1 ? ModelList().Count - 1 : mCurModelIndex;

        UpdateView();
    }

    /// <summary>
    /// Returns the isShow lists of the current day's reward config. UpdateModelShow reads each
    /// entry as [model id, type].
    /// </summary>
    List<List<int>> ModelList()
    {
        return HotSingleton<ConfigNewRebateShopsMgr>.Ins.getRewardByDay(mDay).isShow;
    }

    string getRewardName()
    {
        ConfigNewRebateShopsVO reward = HotSingleton<ConfigNewRebateShopsMgr>.Ins.getRewardByDay(mDay);
        // Uses the item id of the first reward to look up that item's name language id.
        return FGUIUtils.GetStringByLangID(HotSingleton<ConfigItemMgr>.Ins.getVO(reward.reward[0][0]).name);
    }

    #region 时间更新

    void SetTimer()
    {
        // A timer is only created when none is running, so calling Show again does not add a
        // second one.
        if (m_timer == null)
        {
            _dateItem = new Utils.DateItem(0, 0, 0, 0);
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, TimeOutCallBack);
        }
    }

    void TimeOutCallBack(Zero.FixedTimer obj)
    {
        timeCount--;
        if (timeCount <= 0)
        {
            timeCount = 0;
        }
        // Remaining refresh time: Ext3 of 125000 with a server time of 100 gives 25, floored at 0
        // once that time has passed.
        int mRefreshTimer = (int)(mRefreshTime / 1000 - HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        if (mRefreshTimer <= 0)
        {
            mRefreshTimer = 0;
        }
        // Fills the same _dateItem on each tick. Only its day and hour are shown.
        _dateItem = Utils.TimeDayHourMinuteSec(timeCount, _dateItem);
        rechargeView.m_timeContent.SetVar("day", _dateItem.day.ToString("00")).SetVar("hour", _dateItem.hour.ToString("00")).FlushVars();
        rechargeView.m_txt_refresh_time.SetVar("time", Utils.TimeHourMinuteSec(mRefreshTimer)).FlushVars();
        int modelLen = ModelList().Count;
        // With more than one model, every fifth tick moves to the next model and wraps: with 3
        // models, index 2 goes back to 0.
        if (modelLen > 1)
        {
            modelCounter++;
            if (modelCounter % 5 == 0)
            {
                mCurModelIndex++;
                if (mCurModelIndex >= modelLen)
                {
                    mCurModelIndex = 0;
                }
                UpdateModelShow();
            }
        }
    }

    /// <summary>
    /// Counts timer ticks for the model rotation. Nothing resets it.
    /// </summary>
    int modelCounter = 0;

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    private void UpdateModelShow()
    {
        var modelInfo = ModelList()[mCurModelIndex];

        int model = modelInfo[0];
        int type = modelInfo[1];

        mCurModel = model;
        // For type 1, the preview plays the player's own animation and the entry's id is passed to
        // showOrConcealEffect. For other types, the id itself is played as the animation. An id
        // that is not positive leaves the preview unchanged.
        if (type == 1)
        {
            if (mCurModel > 0)
            {
                mModel.SetAnimation((uint)HotSingleton<PlayerModel>.Ins.GetPlayerAnimId(), true);
                mModel.showOrConcealEffect(mCurModel, true, mCurModel);
            }
        }
        else
        {
            if (mCurModel > 0)
            {
                mModel.SetAnimation((uint)mCurModel, true);
            }
        }
    }

    List<ActivityInfo> mActivityInfos;
    #endregion
}
