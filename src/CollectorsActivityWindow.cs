/*
 * Runs a three-tab collectors activity window in which each tab button can be hidden and can show
 * a countdown, and clicking a tab shows one of two sub-views. Show resets the three countdown
 * fields and calls UpdateActivityBtns. That method sets tab visibility and the tab 0 countdown,
 * then clicks a visible tab or closes the window. Show also starts a repeating timer whose
 * callback moves each positive countdown down by one. The countdowns for tabs 1 and 2 are set only
 * by OnMechanicalBonusInfoUpdate, which counts to the next server-day midnight once all base
 * rewards of that bonus type are claimed. Close stops the timer and closes both sub-views.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Collectors;
using Zero;
using BrinoVex;

public class CollectorsActivityWindow : ILGame.UIBaseViewMode
{
    /// <summary>
    /// Bonus types sent to the collectors view and used to match PBMechanicalBonusInfo.Type; tab 0
    /// uses the first, tab 1 the second and tab 2 the third.
    /// </summary>
    private const int MechanicalBonusTypeJiBao = 1;
    private const int MechanicalBonusTypeRideCertificate = 2;
    private const int MechanicalBonusTypeTSkill = 3;

    /// <summary>
    /// Generated UI root, set in Init; every tab, countdown and red-dot lookup goes through its
    /// m_tagButtonList children.
    /// </summary>
    private UI_CollectorsActivityWindow window;
    /// <summary>
    /// Shared by tabs 0 and 1, which pass different bonus types to its Show.
    /// </summary>
    private JIBaoCollectorsView collectorsView;
    /// <summary>
    /// Serves tab 2 only.
    /// </summary>
    private TSkillCollectorsView tSkillCollectorsView;
    /// <summary>
    /// Last tab index read in tagButtonClick; UpdateActivityBtns clicks it again if it is still
    /// visible, else it falls back to the first visible tab.
    /// </summary>
    int currentClickIndex = 0;

    /// <summary>
    /// Tab buttons in child order, so index i holds both the visibility and the countdown display
    /// of tab i and matches the counter for that tab.
    /// </summary>
    List<UI_activityCollectorsButton> timeTextList = new List<UI_activityCollectorsButton>();

    /// <summary>
    /// Remaining seconds for tabs 0, 1 and 2; any value of 0 or below means no countdown, and the
    /// timer callback then shows controller page 0.
    /// </summary>
    private int timeCount = -1;
    private int timeCount1 = -1;
    private int timeCount2 = -1;

    /// <summary>
    /// Created in Show only when null and nulled in Close, so showing again without closing does
    /// not start a second timer.
    /// </summary>
    private FixedTimer m_timer;

    public override string name
    {
        get { return "CollectorsActivityWindow"; }
    }

    public override string Package
    {
        get { return "UI_Collectors"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on every get.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_Spine");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        // Both sub-views get the same window and this owner, so they must be created after the
        // window is fetched.
        window = getUiWindow<UI_CollectorsActivityWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_tagButtonList.onClickItem.Add(tagButtonClick);

        collectorsView = new JIBaoCollectorsView();
        collectorsView.Init(window, this);

        tSkillCollectorsView = new TSkillCollectorsView();
        tSkillCollectorsView.Init(window, this);

        // Needs at least three tab children to exist, because initRedDots indexes children 0 to 2
        // directly.
        initRedDots();

        // Cleared first so that a second Init does not append the buttons twice.
        timeTextList.Clear();

        for (int i = 0; i < window.m_tagButtonList.numChildren; i++)
        {
            timeTextList.Add(window.m_tagButtonList.GetChildAt(i) as UI_activityCollectorsButton);
        }
    }

    private void initRedDots()
    {
        // Binds the red-dot keys 1601, 1602 and 1603 to the red points of tab buttons 0, 1 and 2,
        // in that order.
        RegisterRedDot(1601, (window.m_tagButtonList.GetChildAt(0) as UI_activityCollectorsButton).m_redPoint);
        RegisterRedDot(1602, (window.m_tagButtonList.GetChildAt(1) as UI_activityCollectorsButton).m_redPoint);

        RegisterRedDot(1603, (window.m_tagButtonList.GetChildAt(2) as UI_activityCollectorsButton).m_redPoint);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
        EventDispatcher.AddEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, OnMechanicalBonusInfoUpdate);
        // The null-conditional calls skip sub-views when Init has not run yet.
        collectorsView?.AddListener();
        tSkillCollectorsView?.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
        EventDispatcher.RemoveEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, OnMechanicalBonusInfoUpdate);
        collectorsView?.RemoveListener();
        tSkillCollectorsView?.RemoveListener();
    }

    /// <summary>
    /// Resets both counters to -1 first, so a tab whose condition no longer holds loses its
    /// countdown. On the next tick its controller then returns to page 0.
    /// </summary>
    void OnMechanicalBonusInfoUpdate(AckMechanicalBonusInfo cmd)
    {
        timeCount1 = -1;
        timeCount2 = -1;

        ActivityInfo info1 = ActivityModel.Ins.GetActivityByType(ActivityType.JiBaoRideCertificateCollectors);
        // Needs the activity to exist, its Ext4 to equal "0" and every base reward claimed; if any
        // check fails, timeCount1 stays -1.
        if (info1 != null && info1.Ext4 == "0" && IsMechanicalBonusSignFinished(cmd, MechanicalBonusTypeRideCertificate))
        {
            // 每天结束的时间
            timeCount1 = GetSecondsToNextDayZero();
            if (timeCount1 > 0)
            {
                // Page 2 is the countdown page for tabs 1 and 2; tab 0 uses page 1.
                timeTextList[1].m_timeTypeCon.selectedIndex = 2;
            }

            // 刷新当次倒计时
            timeTextList[1].m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount1, Utils.TimeFormatFlags.All)).FlushVars();
        }


        ActivityInfo info2 = ActivityModel.Ins.GetActivityByType(ActivityType.TSkillCollectors);
        if (info2 != null && info2.Ext4 == "0" && IsMechanicalBonusSignFinished(cmd, MechanicalBonusTypeTSkill))
        {
            // 每天结束的时间
            timeCount2 = GetSecondsToNextDayZero();
            if (timeCount2 > 0)
            {
                timeTextList[2].m_timeTypeCon.selectedIndex = 2;
            }

            // 刷新当次倒计时
            timeTextList[2].m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount2, Utils.TimeFormatFlags.All)).FlushVars();
        }
    }

    /// <summary>
    /// Returns true when the count of claimed non-grand-prize ids reaches the number of
    /// reward-type-1 configs for this type. Example: 7 base configs, CIds holding 5 base ids and 1
    /// grand-prize id, and ConfigIds holding 2 base ids give 7 &gt;= 7, which is true. A null ack,
    /// no base configs or no matching bonus entry gives false.
    /// </summary>
    bool IsMechanicalBonusSignFinished(AckMechanicalBonusInfo cmd, int type)
    {
        if (cmd == null)
        {
            return false;
        }

        List<ConfigMechanicalBonusVO> baseConfigs = ConfigMechanicalBonusMgr.Ins.getVOListByTypeAndRewardType(type, 1);
        int totalCount = baseConfigs == null ? 0 : baseConfigs.Count;
        if (totalCount <= 0)
        {
            return false;
        }

        PBMechanicalBonusInfo bonusInfo = GetMechanicalBonusInfoByType(cmd, type);
        if (bonusInfo == null)
        {
            return false;
        }

        return GetCidsCountExcludeGrandPrize(type, bonusInfo) >= totalCount;
    }

    /// <summary>
    /// Linear search that returns the first entry whose Type matches; later entries with the same
    /// Type are ignored, and null input gives null.
    /// </summary>
    PBMechanicalBonusInfo GetMechanicalBonusInfoByType(AckMechanicalBonusInfo cmd, int type)
    {
        if (cmd == null || cmd.BonusInfos == null)
        {
            return null;
        }

        for (int i = 0; i < cmd.BonusInfos.Count; i++)
        {
            if (cmd.BonusInfos[i].Type == type)
            {
                return cmd.BonusInfos[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Counts entries in both CIds and ConfigIds whose id is not among the reward-type-2 (grand
    /// prize) config ids. Each occurrence counts, so a repeated id or an id present in both lists
    /// adds more than one. Null lists are treated as empty.
    /// </summary>
    int GetCidsCountExcludeGrandPrize(int type, PBMechanicalBonusInfo bonusInfo)
    {
        if (bonusInfo == null)
        {
            return 0;
        }

        HashSet<int> grandPrizeCids = new HashSet<int>();
        // Null configs are skipped, so they do not add ids to the exclusion set.
        List<ConfigMechanicalBonusVO> grandPrizeConfigs = ConfigMechanicalBonusMgr.Ins.getVOListByTypeAndRewardType(type, 2);
        if (grandPrizeConfigs != null)
        {
            for (int i = 0; i < grandPrizeConfigs.Count; i++)
            {
                ConfigMechanicalBonusVO config = grandPrizeConfigs[i];
                if (config != null)
                {
                    grandPrizeCids.Add(config.id);
                }
            }
        }

        int count = 0;
        if (bonusInfo.CIds != null)
        {
            for (int i = 0; i < bonusInfo.CIds.Count; i++)
            {
                if (!grandPrizeCids.Contains(bonusInfo.CIds[i]))
                {
                    count += 1;
                }
            }
        }

        if (bonusInfo.ConfigIds != null)
        {
            for (int i = 0; i < bonusInfo.ConfigIds.Count; i++)
            {
                if (!grandPrizeCids.Contains(bonusInfo.ConfigIds[i]))
                {
                    count += 1;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Converts server time to a DateTime and subtracts it from the following midnight. Example:
    /// 23:59:30 gives 30 seconds and 00:00:00 gives 86400.
    /// </summary>
    int GetSecondsToNextDayZero()
    {
        var now = Utils.ConvertIntToDateTime(ZeroTimerManager.Ins.ServerTime);
        int seconds = (int)(now.Date.AddDays(1) - now).TotalSeconds;
        if (seconds >= 0)
        {
            return seconds;
        }

        return 0;
    }

    /// <summary>
    /// Any Ext4 value other than "2" counts as open, including "0" and "1"; a missing activity
    /// counts as closed.
    /// </summary>
    bool IsCollectorsActivityOpen(ActivityType activityType)
    {
        ActivityInfo info = ActivityModel.Ins.GetActivityByType(activityType);
        return info != null && info.Ext4 != "2";
    }

    void UpdateActivityBtns()
    {
        // Only tab 0 gets its countdown here, taken straight from the activity's NowRemainTime;
        // tabs 1 and 2 set only visibility and wait for the bonus info event.
        bool jiBaoOpen = IsCollectorsActivityOpen(ActivityType.JIBaoCollectors);
        window.m_tagButtonList.GetChildAt(0).asButton.visible = jiBaoOpen;

        // Reads back the visibility just set, so this block runs only when the activity is open.
        if (window.m_tagButtonList.GetChildAt(0).asButton.visible)
        {
            ActivityInfo info = ActivityModel.Ins.GetActivityByType(ActivityType.JIBaoCollectors);
            if (info != null)
            {
                timeCount = info.NowRemainTime;
                // A remaining time of 0 or less leaves the controller page unchanged, but the text
                // is still refreshed.
                if (timeCount > 0)
                {
                    timeTextList[0].m_timeTypeCon.selectedIndex = 1;
                }

                // 刷新倒计时
                timeTextList[0].m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount, Utils.TimeFormatFlags.All)).FlushVars();
            }
        }

        bool mechanicalRideCertificateOpen = IsCollectorsActivityOpen(ActivityType.JiBaoRideCertificateCollectors);
        window.m_tagButtonList.GetChildAt(1).asButton.visible = mechanicalRideCertificateOpen;

        bool tSkillOpen = IsCollectorsActivityOpen(ActivityType.TSkillCollectors);
        window.m_tagButtonList.GetChildAt(2).asButton.visible = tSkillOpen;

        // Prefers the remembered tab if it is in range and visible. Otherwise the loop clicks the
        // first visible tab and returns.
        if (currentClickIndex >= 0 && currentClickIndex < window.m_tagButtonList.numChildren && window.m_tagButtonList.GetChildAt(currentClickIndex).asButton.visible)
        {
            window.m_tagButtonList.GetChildAt(currentClickIndex).onClick.Call();
        }
        else
        {
            for (int i = 0; i < window.m_tagButtonList.numChildren; i++)
            {
                if (window.m_tagButtonList.GetChildAt(i).asButton.visible)
                {
                    window.m_tagButtonList.GetChildAt(i).onClick.Call();
                    return;
                }
            }

            // Reached only when no tab is visible, so the window closes itself.
            closeButtonClick();
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Counters are reset before UpdateActivityBtns so values from an earlier opening are not
        // shown again; tabs 1 and 2 stay at -1 until a bonus info event arrives.
        timeCount = -1;

        timeCount1 = -1;
        timeCount2 = -1;

        UpdateActivityBtns();

        if (m_timer == null)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, timeOutCallBack);
        }
    }

    /// <summary>
    /// For each tab with a positive counter, makes sure its countdown page is showing (page 1 for
    /// tab 0, page 2 for tabs 1 and 2), subtracts one and redraws the text. Otherwise it switches
    /// to page 0. Example: timeCount1 = 2 shows 1, then 0, and the third tick selects page 0.
    /// Buttons beyond index 2 are left untouched.
    /// </summary>
    void timeOutCallBack(FixedTimer obj)
    {
        UI_activityCollectorsButton timeText;
        for (int i = 0; i < timeTextList.Count; i++)
        {
            timeText = timeTextList[i];
            if (i == 0)
            {
                if (timeCount > 0)
                {
                    // 有倒计时
                    // 检查状态
                    if (timeText.m_timeTypeCon.selectedIndex != 1)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 1;
                    }

                    timeCount -= 1;
                    // 刷新倒计时
                    timeText.m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount, Utils.TimeFormatFlags.All)).FlushVars();
                }
                else
                {
                    // 没有倒计时
                    if (timeText.m_timeTypeCon.selectedIndex != 0)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 0;
                    }
                }
            }
            else if (i == 1)
            {
                if (timeCount1 > 0)
                {
                    // 有倒计时
                    // 检查状态
                    if (timeText.m_timeTypeCon.selectedIndex != 2)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 2;
                    }

                    timeCount1 -= 1;
                    // 刷新倒计时
                    timeText.m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount1, Utils.TimeFormatFlags.All)).FlushVars();
                }
                else
                {
                    // 没有倒计时
                    if (timeText.m_timeTypeCon.selectedIndex != 0)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 0;
                    }
                }
            }
            else if (i == 2)
            {
                if (timeCount2 > 0)
                {
                    // 有倒计时
                    // 检查状态
                    if (timeText.m_timeTypeCon.selectedIndex != 2)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 2;
                    }

                    timeCount2 -= 1;
                    // 刷新倒计时
                    timeText.m_timeText.SetVar("num", Utils.TimeFormatLeft(timeCount2, Utils.TimeFormatFlags.All)).FlushVars();
                }
                else
                {
                    // 没有倒计时
                    if (timeText.m_timeTypeCon.selectedIndex != 0)
                    {
                        timeText.m_timeTypeCon.selectedIndex = 0;
                    }
                }
            }
        }
    }

    void tagButtonClick()
    {
        // Uses the tab controller's selected index rather than the clicked item, and stores it
        // even when no case below matches.
        int selectIndex = window.m_tabTypeCon.selectedIndex;
        currentClickIndex = selectIndex;
        switch (selectIndex)
        {
            case 0:
                collectorsView.Show(MechanicalBonusTypeJiBao);
                break;
            case 1:
                collectorsView.Show(MechanicalBonusTypeRideCertificate);
                break;
            case 2:
                tSkillCollectorsView.Show();
                break;
        }
    }

    void closeButtonClick()
    {
        // Goes through the window manager rather than calling Close directly, which still reaches
        // this window's Close override.
        Singleton<WindowManager>.Instance.Close<CollectorsActivityWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Stops the timer and clears the field so the next Show can create a new one.
    /// </summary>
    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    public override void Close()
    {
        base.Close();
        // The timer is stopped only after base.Close, and then each sub-view that exists is
        // closed.
        clearTimer();
        collectorsView?.Close();
        tSkillCollectorsView?.Close();
    }
}
