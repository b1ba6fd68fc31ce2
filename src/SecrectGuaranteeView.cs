/*
 * Shows one reward task and a pet preview carousel, with the config chosen by the page
 * controller's index at Init: index 1 uses activity 46 and pet image list 2, and any other index
 * uses 45 and list 1. Show asks the server for novice seven-day data. The reply arrives through
 * the ACTIVITY_SEVENDAY_UPDATE event, and RefreshView groups the day-0 task infos by each task
 * config's assignment[0]. SetDetail then finds the task whose id matches the activity and drives
 * the status controller and progress text. The arrow buttons move leftIndex through the preview
 * list, and SetModel swaps the animation on one cached animator.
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

public class SecrectGuaranteeView : UIViewBase
{
    /// <summary>
    /// Parent window fetched in Init. It builds the reward frame data and creates the preview
    /// animator.
    /// </summary>
    PerpetualActivitiesWindow limitActivitiesWindow = null;
    UI_PerpetualActivitiesWindow limitActivitiesWindowUI = null;

    UI_SecrectGuaranteeView window = null;

    private FixedTimer m_timer;
    public int timeCount = -1;
    Utils.DateItem _dateItem;

    /// <summary>
    /// Pet preview entries for the current page. The arrow handlers keep leftIndex clamped to
    /// 0..Count-1.
    /// </summary>
    List<ConfigPetImageVO> leftRewardPreview;
    int leftIndex = 0;
    int rightIndex = 0;
    /// <summary>
    /// Stays null until the first SetModel call creates the animator. Later calls reuse it through
    /// SetAnimation.
    /// </summary>
    UIModel _uiModel1;

    AckNoviceSevenDay cmdInfo;
    /// <summary>
    /// Rebuilt on every server update. It holds day-0 task infos grouped under their config's
    /// assignment[0].
    /// </summary>
    Dictionary<int, List<PBNoviceTaskInfo>> pBNoviceTaskInfoDic;

    private ConfigNoviceVO activityInfo;
    private int activityId = 45;
    /// <summary>
    /// InitView must run before InitData, because InitData reads window.m_ctrl_page to choose the
    /// activity.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        limitActivitiesWindow = this.getWindow<PerpetualActivitiesWindow>();
        InitView(ui, window);
        InitData();

    }



    private void InitView(GComponent ui, UIWindowBase uiWindowBase)
    {
        window = ui as UI_SecrectGuaranteeView;

    }
    /// <summary>
    /// activityInfo must be loaded before InitBtns, which reads its first reward entry to build the
    /// reward frame.
    /// </summary>
    void InitData()
    {
        if (window.m_ctrl_page.selectedIndex == 1)
        {
            activityId = 46;
            leftRewardPreview = ConfigPetImageMgr.Ins.getList(2);
        }
        else
        {
            activityId = 45;
            leftRewardPreview = ConfigPetImageMgr.Ins.getList(1);
        }
        activityInfo = ConfigNoviceMgr.Ins.getVO(activityId);
        InitBtns();
        SetAllArrow();
        SetAllModel();
    }
    /// <summary>
    /// Runs once per Init, so each button gets exactly one handler.
    /// </summary>
    void InitBtns()
    {
        window.m_leftArrow1.onClick.Add(LeftClick);
        window.m_rightArrow1.onClick.Add(RightClick);
        window.m_getRewardBtn1.onClick.Add(GetReward);

        CommonConfigItemData frameData = new CommonConfigItemData();
        frameData.Creation(activityInfo.reward[0][0], 0, activityInfo.reward[0][1], 0, 0, true);

        limitActivitiesWindow.setItemData(window.m_reward1 as UI_ItemPublicFrame, frameData);

    }

    /// <summary>
    /// Sends the claim with the activity config id and clears the current page's red dot at once,
    /// without waiting for a reply.
    /// </summary>
    private void GetReward(EventContext context)
    {
        ProxyMgr.Ins.activityProxy.ReqGetTaskReward(activityInfo.id);
        if (window.m_ctrl_page.selectedIndex == 1)
        {
            RedDotManager.Ins.SetRedDotValue((int)RedDotTypeEnum.SECRECT_GUARANTEE_2, false);
        }
        else
        {
            RedDotManager.Ins.SetRedDotValue((int)RedDotTypeEnum.SECRECT_GUARANTEE_1, false);
        }
    }

    /// <summary>
    /// Clamps at the last index. With 3 previews and leftIndex 2, the increment gives 3, which is
    /// set back to 2 and leaves the model unchanged.
    /// </summary>
    private void RightClick(EventContext context)
    {
        leftIndex += 1;
        int leftMaxCount = leftRewardPreview.Count;

        if (leftIndex >= leftMaxCount)
            leftIndex = leftMaxCount - 1;

        SetArrow(leftRewardPreview.Count, leftIndex, window.m_leftArrow1, window.m_rightArrow1);
        SetModel();
    }
    /// <summary>
    /// Clamps at 0 so repeated left clicks stay on the first preview.
    /// </summary>
    private void LeftClick(EventContext context)
    {
        leftIndex -= 1;
        if (leftIndex < 0)
            leftIndex = 0;
        SetArrow(leftRewardPreview.Count, leftIndex, window.m_leftArrow1, window.m_rightArrow1);
        SetModel();

    }

    /// <summary>
    /// Nothing is drawn from server data here; RefreshView does that when the reply event arrives.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.activityProxy.ReqNoviceSevenDay();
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
    /// Updates that arrive while the view is closed are dropped. The dictionary must be rebuilt
    /// before RefreshDetails reads it.
    /// </summary>
    private void RefreshView(AckNoviceSevenDay obj)
    {
        if (!isOpen)
            return;
        cmdInfo = obj;

        RefreshDayCmdInfo();
        RefreshDetails();

    }

    private void SetRedPoint()
    {
        var selectedIndex = window.m_ctrl_status.selectedIndex;


    }
    private void RefreshDetails()
    {
        SetDetail(window.m_reward1);
    }
    /// <summary>
    /// Searches the assignment[0] bucket for the entry whose TaskConfigId equals the activity id.
    /// If there is no match, the UI is left as it was.
    /// </summary>
    void SetDetail(GButton reward)
    {
        PBNoviceTaskInfo pBNoviceTaskInfo = null;
        var assignmentId = activityInfo.assignment[0];
        if (pBNoviceTaskInfoDic.ContainsKey(assignmentId) && pBNoviceTaskInfoDic[assignmentId].Count > 0)
        {
            for (int i = 0; i < pBNoviceTaskInfoDic[assignmentId].Count; i++)
            {

                if (pBNoviceTaskInfoDic[assignmentId][i].TaskConfigId == activityInfo.id)
                {
                    pBNoviceTaskInfo = pBNoviceTaskInfoDic[assignmentId][i];
                    break;
                }
            }
        }
        if (pBNoviceTaskInfo == null)
        {
            return;
        }

        // With a target of 10 in assignment[1]: value 7 gives 0 (in progress), value 12 unclaimed
        // gives 1 (claimable), and value 12 claimed gives 2.
        var statusCtrl = window.m_ctrl_status;
        var statusIndex = 0;
        if (pBNoviceTaskInfo.Value < activityInfo.assignment[1])
        {
            statusIndex = 0;
        }
        else if (pBNoviceTaskInfo.Value >= activityInfo.assignment[1] && !pBNoviceTaskInfo.IsGet)
        {
            statusIndex = 1;
        }
        else if (pBNoviceTaskInfo.Value >= activityInfo.assignment[1] && pBNoviceTaskInfo.IsGet)
        {
            statusIndex = 2;
        }
        statusCtrl.selectedIndex = statusIndex;

        int value = pBNoviceTaskInfo.Value;
        window.m_taskText1
            .SetVar("currentValue", value.ToString() ?? "")
            .SetVar("maxValue", activityInfo.assignment[1].ToString())
            .FlushVars();

    }




    private void onClickItem(EventContext context)
    {
        int iD = Convert.ToInt32(context.sender.data);
        BrinoVex.HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(iD, TipsType.NormalItem, context.data);
    }



    private void SetAllModel()
    {
        SetModel();

    }
    /// <summary>
    /// Looks up the enemy config for the pet at leftIndex. That config's petSkin selects the
    /// animation and its name sets the label.
    /// </summary>
    private void SetModel()
    {
        UIModel _uiModel = _uiModel1;
        GComponent model = window.m_modle1;

        int petId = leftRewardPreview[leftIndex].Petid;
        ConfigEnemyBaseVO cfg = ConfigEnemyBaseMgr.Ins.getVO(petId);
        if (_uiModel != null)
        {
            _uiModel.SetAnimation((uint)(cfg.petSkin));
        }
        else
            _uiModel1 = limitActivitiesWindow.AddAnimator((uint)(cfg.petSkin), model);
        window.m_petName1.text = FGUIUtils.GetStringByLangID(cfg.name);
    }

    private void SetAllArrow()
    {
        SetArrow(leftRewardPreview.Count, leftIndex, window.m_leftArrow1, window.m_rightArrow1);
    }
    /// <summary>
    /// With count 3, index 0 shows only the right arrow, 1 shows both, and 2 shows only the left. A
    /// count of 0 or 1 hides both arrows.
    /// </summary>
    private void SetArrow(int count, int index, GLoader left, GLoader right)
    {
        int maxCount = count;
        if (maxCount <= 1)
        {
            left.visible = false;
            right.visible = false;
            return;
        }

        if (index == 0)
        {
            left.visible = false;
            right.visible = true;
            return;
        }

        if (index == maxCount - 1)
        {
            left.visible = true;
            right.visible = false;
            return;
        }
        left.visible = true;
        right.visible = true;


    }
    /// <summary>
    /// Starts a one-second repeating timer only when none is running, and resets the date item
    /// before the first tick.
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
    /// Each tick removes one second. At zero or below the timer stops; otherwise the remaining
    /// seconds are converted into _dateItem.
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
    }

    /// <summary>
    /// Nulling m_timer after stopping it lets SetTimer start a new timer later.
    /// </summary>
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
    /// Only day entries with DayConfigId 0 are read. Tasks that share an assignment[0] are appended
    /// to the same list in arrival order.
    /// </summary>
    void RefreshDayCmdInfo()
    {
        pBNoviceTaskInfoDic = new Dictionary<int, List<PBNoviceTaskInfo>>();
        foreach (PBNoviceDayInfo info in cmdInfo.DayInfos)
        {
            if (info.DayConfigId == 0)
            {
                foreach (PBNoviceTaskInfo taskInfo in info.TaskInfos)
                {
                    ConfigNoviceVO configNoviceVO = ConfigNoviceMgr.Ins.getVO(taskInfo.TaskConfigId);
                    if (!pBNoviceTaskInfoDic.ContainsKey(configNoviceVO.assignment[0]))
                    {
                        pBNoviceTaskInfoDic[configNoviceVO.assignment[0]] = new List<PBNoviceTaskInfo>();
                    }
                    pBNoviceTaskInfoDic[configNoviceVO.assignment[0]].Add(taskInfo);
                }
            }
        }
    }
}
