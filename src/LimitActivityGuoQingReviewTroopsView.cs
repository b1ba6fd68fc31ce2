/*
 * Shows a parade activity page with its time window, a preview reward item and a button to join
 * the parade. Show asks the server for the parade state and refreshes the activity time and reward
 * at once. The parade reply, delivered through ACTIVITY_GUOQIN_PARADETIME, only switches the
 * replay controller. The Go button turns off auto-fighting before asking to enter the parade.
 */
using FairyGUI;
using ProtoVO;
using System;
using System.Collections.Generic;
using BrinoVex;
using ILGame;

/// <summary>
///国庆阅兵界面
/// </summary>
public class LimitActivityGuoQingReviewTroopsView : UIViewBase
{
    UI_LimitActivity.UI_LimitActivityWindow m_window;
    UI_LimitActivity.UI_LimitActivityGuoQingReviewTroopsView m_view;
    LimitActivityWindow m_LimitActivityWindow;
    /// <summary>
    /// Holds a sorted copy of the server's task entries; the list object is reused on each update.
    /// </summary>
    List<PBNationalDayTaskInfo> taskInfoList;
    ActivityInfo m_activityInfo;
    LimitActivityWindow logicWindow;

    //初始化界面控件
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        // logicWindow is the window passed in, cast; refreshActivity uses it to fill the reward
        // item, so it must be a LimitActivityWindow.
        logicWindow = window as LimitActivityWindow;
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityGuoQingReviewTroopsView;
        m_view.m_goButton.onClick.Add(onClickGo);
        m_view.m_btn_help.onClick.Add(() => { TipsMgr.Ins.OpenPopup(93, PopupViewType.HelpTips,TipsType.NormalItem); });
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        // The parade reply only drives the replay controller; the time text refreshes on the
        // common activity event instead.
        EventDispatcher.AddEventListener<AckNationalParade>(EventID.ACTIVITY_GUOQIN_PARADETIME, refreshBtn);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.RemoveEventListener<AckNationalParade>(EventID.ACTIVITY_GUOQIN_PARADETIME, refreshBtn);
        base.RemoveListener();
    }

    /// <summary>
    ///刷新显示
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        // The request is sent before the local refresh, so the replay state shows up later, when
        // the reply event reaches refreshBtn.
        ProxyMgr.Ins.activityProxy.ReqNationalParade();
        refreshActivity();

    }

    void refreshBtn(AckNationalParade pbData)
    {
        // Replay true selects controller page 1 and false selects page 0.
        m_view.m_ctrl_isReplay.selectedIndex = pbData.Replay ? 1 : 0;
    }

    //刷新活动时间
    void refreshActivity()
    {
        // The common update event can fire while this page is hidden, so the refresh only runs
        // while it is visible.
        if (!m_view.visible) return;

        // 时间
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.GuoQingTask);
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime)).FlushVars();
        }
        CommonConfigItemData itemData = new CommonConfigItemData();
        // Builds the preview item from element [0,2] of the constant's two-dimensional reward
        // table.
        itemData.Creation(ConfigNationalDayConstantVO.ReleaseBalloonsRewards[0,2]);
        logicWindow.setItemData(m_view.m_awardItem, itemData);
    }
    void updateView(AckNationalDayTask data)
    {
        if (data != null)
        {
            // The list is created on first use, then cleared and refilled so no entries from an
            // earlier update remain.
            if (taskInfoList==null)
            {
                taskInfoList = new List<PBNationalDayTaskInfo>();
            }
            taskInfoList.Clear();
            for (int i = 0; i < data.TaskInfo.Count; i++)
            {
                taskInfoList.Add(data.TaskInfo[i]);
            }

            // Order: unclaimed tasks come first; among unclaimed ones, tasks whose value has
            // reached their max come before the rest, and higher values come first; ties fall back
            // to ascending ConfigId. For example, unclaimed A (value 5 of max 5), unclaimed B
            // (value 3 of max 5) and claimed C sort as A, B, C.
            taskInfoList.Sort((a, b) =>
            {
                if (a.IsGet != b.IsGet)
                {
                    return a.IsGet ? 1 : -1;
                }

                if (!a.IsGet && !b.IsGet)
                {
                    var maxA = ConfigNationalDayTaskMgr.Ins.getMaxCount(a.ConfigId);
                    var maxB = ConfigNationalDayTaskMgr.Ins.getMaxCount(b.ConfigId);
                    bool aFinish = a.Value >= maxA;
                    bool bFinish = b.Value >= maxB;
                    if (aFinish != bFinish)
                    {
                        return aFinish ? -1 : 1;
                    }
                    if (a.Value != b.Value)
                    {
                        return b.Value.CompareTo(a.Value);
                    }
                }
                // Claimed pairs skip the value checks and are ordered only by ConfigId.
                return a.ConfigId.CompareTo(b.ConfigId);
            });
        }
    }

    void onClickGo()
    {
        Singleton<BattleProxy>.Instance.ReqAutoEnemy(false);
        ProxyMgr.Ins.activityProxy.ReqEnterParade();
    }

    void getButtonClick(EventContext obj)
    {
        var configID = (int)(obj.sender as GButton).data;
        ProxyMgr.Ins.activityProxy.ReqNationalDayGetReward(configID);
    }

    public override void Close()
    {
        base.Close();
    }
}
