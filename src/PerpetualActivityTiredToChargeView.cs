/*
 * Shows a cumulative-recharge activity: tiered spending thresholds, each with rewards that can be
 * claimed once the total recharged reaches it. UpdateView pulls activity 11 from the model, loads
 * the tier list named by its Ext3, parses the claimed tier ids from Ext2, restarts the reset
 * countdown and finally rebuilds the list. The list renderer then sets each tier's claim state
 * from the progress and the claimed ids, and shows the one-key claim button if any tier is ready.
 * Claims go to the activity proxy with the same activity id.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;

public class PerpetualActivityTiredToChargeView : UIViewBase
{
    UI_Activitys.UI_PerpetualActivitiesWindow limitActivityWindow;
    UI_Activitys.UI_PerpetualActivityTiredToChargeView tiredToChargeView;
    PerpetualActivitiesWindow m_mainWindow;
    List<ConfigCumulativeVO> cumulativeVOList;
    ActivityInfo activityInfo;
    Zero.FixedTimer timer;
    int timeNum;
    /// <summary>
    /// Tier config ids already claimed, parsed from Ext2 on each UpdateView.
    /// </summary>
    List<int> getAwardList;

    /// <summary>
    /// Activity id used both to look up the activity and in every reward request.
    /// </summary>
    private int _createRechargeID = 11;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PerpetualActivitiesWindow>();
        getAwardList = new List<int>();
        limitActivityWindow = getUiWindow<UI_Activitys.UI_PerpetualActivitiesWindow>();
        tiredToChargeView = limitActivityWindow.m_LimitActivityTiredToChargeView;
        tiredToChargeView.m_rechargeButton.onClick.Add(rechargeButtonClick);
        tiredToChargeView.m_awardList.itemRenderer = awardListRenderer;
        tiredToChargeView.m_oneKeyButton.onClick.Add(oneKeyButtonClick);
        tiredToChargeView.m_tips.onClick.Add(tipsBtnClick);
    }

    void tipsBtnClick()
    {
        TipsMgr.Ins.OpenPopup(45);
    }

    /// <summary>
    /// Text shows grademoney, or gradeCent / 100 when IsForeignOrArea is true, so 4999 shows 49.99.
    /// </summary>
    void awardListRenderer(int index, GObject obj)
    {
        UI_Activitys.UI_perpetualTiredToChargeAwardButton item = obj as UI_Activitys.UI_perpetualTiredToChargeAwardButton;
        if (index < cumulativeVOList.Count) {
            ConfigCumulativeVO data = cumulativeVOList[index];
            item.m_addUpText.SetVar("num", data.grademoney.ToString()).FlushVars();
            if (SDKManager.Ins.IsForeignOrArea())
            {
                var temp = data.gradeCent / 100f;
                item.m_addUpText.SetVar("num",  temp.ToString()).FlushVars();
            }
           
            item.m_awardList.itemRenderer = (int index1, GObject obj1) => {
                if (index1 < data.cumulativereward.Count) {
                    List<int> awardInfo = data.cumulativereward[index1];
                    CommonConfigItemData info = new CommonConfigItemData().Creation(awardInfo[0],0,awardInfo[1],0,awardInfo[2]);
                    m_mainWindow.setItemData(obj1, info);
                }
            };
            item.m_awardList.numItems = data.cumulativereward.Count;
            if (activityInfo != null) {
                // Progress text is Process over the threshold; in the foreign case both are
                // divided by 100 with two decimals, so Process 1500 and gradeCent 3000 show
                // 15.00/30.00.
                item.m_scheduleText.SetVar("num", activityInfo.Process.ToString() + "/" + data.grademoney).FlushVars();
                if (SDKManager.Ins.IsForeignOrArea())
                {
                    float firstCent = data.gradeCent / 100f;
                    float secondCent = activityInfo.Process / 100f;
                    item.m_scheduleText.SetVar("num", secondCent.ToString("#0.00") +"/" + firstCent.ToString("#0.00")).FlushVars();
                }
                
                item.m_getStateCon.selectedIndex = (int)activityInfo.RewardState;
                // Claimed tiers show state 2; otherwise 1 if Process reaches the threshold for the
                // current region mode, else 0.
                if (judgeAwardIsGet(data.id))
                {
                    item.m_getStateCon.selectedIndex = 2;
                }
                else {
                    if (SDKManager.Ins.IsForeignOrArea())
                    {
                        if (activityInfo.Process >= data.gradeCent)
                        {
                            item.m_getStateCon.selectedIndex = 1;
                            // Any ready, unclaimed tier reveals the one-key button that UpdateView
                            // hid before the rebuild.
                            tiredToChargeView.m_oneKeyButton.visible = true;
                        }
                        else
                        {
                            item.m_getStateCon.selectedIndex = 0;
                        }
                    }
                    else {
                        if (activityInfo.Process >= data.grademoney)
                        {
                            item.m_getStateCon.selectedIndex = 1;
                            tiredToChargeView.m_oneKeyButton.visible = true;
                        }
                        else
                        {
                            item.m_getStateCon.selectedIndex = 0;
                        }
                    }
                      
                }
                // The tier config rides on the button so the click handler knows which tier id to
                // claim.
                item.m_getButton.data = data;
                item.m_getButton.onClick.Add(awardListRenderClick);
            }
        }
    }

    void awardListRenderClick(EventContext obj)
    {
        ConfigCumulativeVO cumulativeVO = obj.sender.data as ConfigCumulativeVO;
        if (cumulativeVO != null) {
            ProxyMgr.Ins.activityProxy.ReqActivityTakeReward(_createRechargeID,cumulativeVO.id);
        }
    }

    void oneKeyButtonClick()
    {
        // Sends 0 as the reward id instead of a specific tier id.
        ProxyMgr.Ins.activityProxy.ReqActivityTakeReward(_createRechargeID, 0);
    }

    /// <summary>
    /// Skipped while the view is closed, so update events received while hidden do not rebuild it.
    /// </summary>
    public void UpdateView()
    {
        if (!isOpen) {
            return;
        }
        tiredToChargeView.m_oneKeyButton.visible = false;
        activityInfo = ActivityModel.Ins.GetActivityById(_createRechargeID);
        if (activityInfo == null) {
            return;
        }
        // An empty Ext3 keeps the tier list from the previous update, or none if never loaded.
        if (activityInfo.Ext3 != "")
        {
            cumulativeVOList = ConfigCumulativeMgr.Ins.getCumulativeVOList(int.Parse(activityInfo.Ext3), ActivityModel.Ins.getIsDropOutActivityTime(),2);
        }
        timeNum = activityInfo.NowRemainTime;
        Utils.DateItem dateItem = new Utils.DateItem(0,0,0,0);
        // Splits the remaining seconds into date parts; only day and hour are shown, each padded
        // to two digits.
        dateItem = Utils.TimeDayHourMinuteSec(timeNum, dateItem);
        tiredToChargeView.m_resetTime.SetVar("day", dateItem.day.ToString("00")).SetVar("hour", dateItem.hour.ToString("00")).FlushVars();

        if (timer == null)
        {
            timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeNum, 1, TimeDownCallBack);
        }
        else {
            timer.Start(timeNum);
        }
        getAwardList.Clear();
        if (activityInfo.Ext2 != "") {
            // Ext2 is a comma-separated id list, so "3,5" marks tiers 3 and 5 as claimed.
            string[] list = activityInfo.Ext2.Split(',');
            for (int i = 0; i < list.Length; i++)
            {
                getAwardList.Add(int.Parse(list[i]));
            }
        }
      

        if (cumulativeVOList != null) {
            // Set last so the renderer sees the fresh activity info and claimed list.
            tiredToChargeView.m_awardList.numItems = cumulativeVOList.Count;
        }
        
    }

    /// <summary>
    /// Linear scan of the claimed ids; an empty list means nothing is claimed.
    /// </summary>
    bool judgeAwardIsGet(int configId)
    {
        for (int i = 0; i < getAwardList.Count; i++) {
            if (getAwardList[i] == configId) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts timeNum down each tick and writes the "time" text; at 0 it stops the timer it was
    /// given and shows zero.
    /// </summary>
    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        timeNum--;
        if (timeNum > 0)
        {
            tiredToChargeView.m_resetTime.SetVar("time", Utils.TimeHourMinuteSec(timeNum)).FlushVars();
        }
        else
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
            tiredToChargeView.m_resetTime.SetVar("time",Utils.TimeHourMinuteSec(0)).FlushVars();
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
        UpdateView();
    }

    /// <summary>
    /// Stops the countdown so it does not tick while the view is hidden.
    /// </summary>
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
