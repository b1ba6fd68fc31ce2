/*
 * Shows cumulative recharge tiers for the activity with id _createRechargeID: each tier has its
 * rewards, progress and claim state, and there is a reset countdown. UpdateView reads
 * ActivityInfo: Ext3 selects the tier config list, Ext2 lists the ids of tiers already claimed,
 * and NowRemainTime seeds the countdown. Setting the row count renders every tier, comparing
 * Process with that tier's threshold. Claim clicks send reward requests, and
 * ACTIVITY_COMMON_UPDATE reruns UpdateView. One repeating timer counts down until it reaches zero
 * or Close stops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_LimitActivity;
using Random = UnityEngine.Random;
using Utils = ILGame.Utils;
using ILGame;
using Zero;
using BrinoVex;

public class LimitActivityTiredToChargeView : UIViewBase
{
    UI_LimitActivityWindow limitActivityWindow;
    UI_LimitActivityTiredToChargeView tiredToChargeView;

    LimitActivityWindow m_mainWindow;
    List<ConfigCumulativeVO> cumulativeVOList;
    ActivityInfo activityInfo;
    /// <summary>
    /// The activity id is used both to look up the ActivityInfo and in every reward request.
    /// </summary>
    int _createRechargeID = 11;
    Zero.FixedTimer timer;

    int timeNum;
    /// <summary>
    /// Tier config ids already claimed, rebuilt from Ext2 on each UpdateView.
    /// </summary>
    List<int> getAwardList;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        getAwardList = new List<int>();
        limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        tiredToChargeView = limitActivityWindow.m_LimitActivityTiredToChargeView;
        tiredToChargeView.m_rechargeButton.onClick.Add(rechargeButtonClick);
        tiredToChargeView.m_awardList.itemRenderer = awardListRenderer;
        tiredToChargeView.m_oneKeyButton.onClick.Add(oneKeyButtonClick);
        tiredToChargeView.m_tips.onClick.Add(tipsBtnClick);
    }

    void tipsBtnClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(45, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    void awardListRenderer(int index, GObject obj)
    {
        ConfigCumulativeVO data;
        UI_tiredToChargeAwardButton item = obj as UI_tiredToChargeAwardButton;
        if (index < cumulativeVOList.Count)
        {
            data = cumulativeVOList[index];
            // The alternate price mode shows the threshold times ten; otherwise foreign or area
            // mode shows gradeCent as currency with two decimals, so 1999 becomes "19.99".
            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                item.m_ctrl_price_type.selectedIndex = 1;
                item.m_addUpText.SetVar("num", (data.grademoney * 10).ToString()).FlushVars();
            }
            else
            {
                item.m_ctrl_price_type.selectedIndex = 0;
                item.m_addUpText.text = string.Format(FGUIUtils.GetStringByLangID(10039), data.grademoney);
                if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    float num = data.gradeCent / 100f;
                    item.m_addUpText.text = string.Format(FGUIUtils.GetStringByLangID(10039), GameConfig.GAME_PAY_COIN + num.ToString("#0.00"));
                }
            }

            // This inner renderer captures this row's data; each reward entry's three elements
            // fill one item slot.
            item.m_awardList.itemRenderer = delegate (int index1, GObject obj1)
            {
                if (index1 < data.cumulativereward.Count)
                {
                    List<int> list = data.cumulativereward[index1];
                    CommonConfigItemData data2 = new CommonConfigItemData().Creation(list[0], 0, list[1], 0, list[2], true);
                    m_mainWindow.setItemData(obj1, data2);
                }
            };
            item.m_awardList.numItems = data.cumulativereward.Count;
            if (activityInfo != null)
            {
                if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
                {
                    item.m_scheduleText.SetVar("num", string.Format("{0}/{1}", activityInfo.Process * 10, data.grademoney * 10)).FlushVars();
                }
                else
                {
                    item.m_scheduleText.SetVar("num", string.Format("{0}/{1}", activityInfo.Process, data.grademoney)).FlushVars();
                    if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                    {
                        float num2 = data.gradeCent / 100f;
                        // In foreign mode Process is counted in cents like gradeCent, so 2500
                        // shows "25.00".
                        float num3 = activityInfo.Process / 100f;
                        item.m_scheduleText.SetVar("num", string.Format("{0}/{1}", GameConfig.GAME_PAY_COIN + num3.ToString("#0.00"), GameConfig.GAME_PAY_COIN + num2.ToString("#0.00"))).FlushVars();
                    }
                }

                item.m_getStateCon.selectedIndex = (int)activityInfo.RewardState;
                // A claimed tier always shows state 2. Otherwise the state is 1 when progress
                // reaches the threshold and 0 when it does not; the threshold is gradeCent in
                // foreign mode and grademoney otherwise. For example, Process 100 against
                // grademoney 98 gives 1.
                if (judgeAwardIsGet(data.id))
                {
                    item.m_getStateCon.selectedIndex = 2;
                }
                else if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    if (activityInfo.Process >= data.gradeCent)
                    {
                        item.m_getStateCon.selectedIndex = 1;
                        // Any claimable row shows the one-key button, and UpdateView hides it
                        // before the rows render again.
                        tiredToChargeView.m_oneKeyButton.visible = true;
                    }
                    else
                    {
                        item.m_getStateCon.selectedIndex = 0;
                    }
                }
                else if (activityInfo.Process >= data.grademoney)
                {
                    item.m_getStateCon.selectedIndex = 1;
                    tiredToChargeView.m_oneKeyButton.visible = true;
                }
                else
                {
                    item.m_getStateCon.selectedIndex = 0;
                }

                item.m_getButton.data = data;
                item.m_getButton.onClick.Add(awardListRenderClick);
            }
        }
    }

    void awardListRenderClick(EventContext obj)
    {
        ConfigCumulativeVO cumulativeVO = (obj.sender as GObject).data as ConfigCumulativeVO;
        if (cumulativeVO != null)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(_createRechargeID, cumulativeVO.id);
        }
    }

    void oneKeyButtonClick()
    {
        // Sends 0 where the single-claim path sends a tier id.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(_createRechargeID, 0);
    }

    public void UpdateView()
    {
        if (!isOpen)
        {
            return;
        }

        // Hidden first so that only rows that are claimable now turn it back on.
        tiredToChargeView.m_oneKeyButton.visible = false;
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(_createRechargeID);
        if (activityInfo == null)
        {
            return;
        }

        // An empty Ext3 keeps the previous tier list; a non-empty Ext3 must be an integer or
        // int.Parse throws.
        if (activityInfo.Ext3 != "")
        {
            cumulativeVOList = HotSingleton<ConfigCumulativeMgr>.Ins.getCumulativeVOList(int.Parse(activityInfo.Ext3), HotSingleton<ActivityModel>.Ins.getIsDropOutActivityTime(), 2);
        }

        timeNum = activityInfo.NowRemainTime;
        tiredToChargeView.m_resetTime.SetVar("time", Utils.TimeHourMinuteSec(timeNum, false)).FlushVars();
        // timeNum is reset on each update, but the timer is created only once.
        if (timer == null)
        {
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, TimeDownCallBack);
        }

        // Rebuilt from scratch, so Ext2 "3,5" gives [3, 5]; each piece must parse as an integer.
        getAwardList.Clear();
        if (activityInfo.Ext2 != "")
        {
            string[] array = activityInfo.Ext2.Split(new char[] { ',' });
            for (int i = 0; i < array.Length; i++)
            {
                getAwardList.Add(int.Parse(array[i]));
            }
        }

        // With no tier list loaded, nothing is rendered.
        if (cumulativeVOList != null)
        {
            tiredToChargeView.m_awardList.numItems = cumulativeVOList.Count;
        }
    }

    bool judgeAwardIsGet(int configId)
    {
        for (int i = 0; i < getAwardList.Count; i++)
        {
            if (getAwardList[i] == configId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The parameter shares the field's name, so the stop uses the tick's timer and this.timer
    /// clears the field. A tick from 1 reaches 0, stops the timer and shows zero.
    /// </summary>
    void TimeDownCallBack(Zero.FixedTimer timer)
    {
        timeNum--;
        if (timeNum > 0)
        {
            tiredToChargeView.m_resetTime.SetVar("time", Utils.TimeHourMinuteSec(timeNum, false)).FlushVars();
        }
        else
        {
            if (timer != null)
            {
                timer.Stop();
                this.timer = null;
            }
            tiredToChargeView.m_resetTime.SetVar("time", Utils.TimeHourMinuteSec(0, false)).FlushVars();
        }
    }

    void rechargeButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<RechargeWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Every Show refreshes right away instead of waiting for the next activity event.
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }
}
