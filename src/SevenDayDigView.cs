/*
 * Runs a panel inside the limited-activities window that shows two reward tasks, a pet preview
 * carousel above each task, and a day/hour countdown. Init first groups novice task configs and
 * splits reward previews into a left list and a right list, then wires the arrows and reward
 * buttons and draws the first models. Show can request fresh data, and the
 * ACTIVITY_SEVENDAY_UPDATE event delivers an AckNoviceSevenDay to RefreshView. RefreshView
 * regroups the tasks, starts the countdown, fills both reward slots and may raise a red dot. The
 * arrow handlers move leftIndex or rightIndex within bounds, and the sender's data value (1 or 2)
 * picks which side moves.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using GameStone;
using Google.Protobuf.Collections;
using UI_Common;
using UI_Guide;
using static ILGame.Utils;
using UnityEngine;
using ILGame;
using System.Linq;
using Color = UnityEngine.Color;
using ProtoVO;
using Zero;
using BrinoVex;

public class SevenDayDigView : UIViewBase
{
    private LimitActivitiesWindow limitActivitiesWindow;
    private UI_Activitys.UI_LimitActivitiesWindow limitActivitiesWindowUI;
    private UI_Activitys.UI_SevenDayDigView window;
    private AckNoviceSevenDay cmdInfo;
    /// <summary>
    /// Server task states from the latest ack, keyed by the first assignment value of each task's
    /// config. RefreshDayCmdInfo rebuilds it on every ack.
    /// </summary>
    private Dictionary<int, List<PBNoviceTaskInfo>> pBNoviceTaskInfoDic;
    /// <summary>
    /// Novice configs with days == 0, keyed by assignment[0] the same way as pBNoviceTaskInfoDic.
    /// GetReward reads it to find the config id to claim.
    /// </summary>
    private Dictionary<int, List<ConfigNoviceVO>> configDic;
    private FixedTimer m_timer;
    private DateItem _dateItem;
    /// <summary>
    /// Current position in leftRewardPreview. It starts at 0 and the arrow handlers keep it between
    /// 0 and Count - 1.
    /// </summary>
    private int leftIndex;
    private int rightIndex;
    /// <summary>
    /// Preview entries with type 1 (left carousel). rightRewardPreview holds the entries with type
    /// 2.
    /// </summary>
    private List<ConfigRewardPreviewVO> leftRewardPreview;
    private List<ConfigRewardPreviewVO> rightRewardPreview;
    private UIModel _uiModel1;
    private UIModel _uiModel2;


    /// <summary>
    /// Only compared for equality, to pick the first or second slot's widgets, model, index and
    /// text.
    /// </summary>
    private enum TaskType
    {
        TaskId1 = 13,
        TaskId2 = 14,
    }

    /// <summary>
    /// InitData must run before InitView, because InitView's arrow and model setup read the preview
    /// lists and indices that InitData fills.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        limitActivitiesWindow = getWindow<LimitActivitiesWindow>();
        limitActivitiesWindowUI = getUiWindow<UI_Activitys.UI_LimitActivitiesWindow>();
        InitData();
        InitView(ui, window);
    }

    private void InitView(GComponent ui, UIWindowBase uiWindowBase)
    {
        // The widgets come from the parent window's UI object, not from the ui argument.
        window = limitActivitiesWindowUI.m_SevenDayDigView;
        
        InitBtns();
        
        SetAllArrow();
        
        // SetModel reads preview lists at the current index (0 at this point), so each list needs
        // at least one entry before the view opens.
        SetAllModel();

        window.m_title1.text = FGUIUtils.GetStringByLangID(730211);
        window.m_title2.text = FGUIUtils.GetStringByLangID(730212);
    }

    /// <summary>
    /// Only day infos with DayConfigId 0 are read. Each task is filed under its config's
    /// assignment[0], in the order the server sent them.
    /// </summary>
    private void RefreshDayCmdInfo()
    {
        pBNoviceTaskInfoDic = new Dictionary<int, List<PBNoviceTaskInfo>>();
        foreach (var dayInfo in cmdInfo.DayInfos)
        {
            if (dayInfo.DayConfigId ==0)
            {
                foreach (var taskInfo in dayInfo.TaskInfos)
                {
                    var configVo = ConfigNoviceMgr.Ins.getVO(taskInfo.TaskConfigId);
                    if (!pBNoviceTaskInfoDic.ContainsKey(configVo.assignment[0]))
                    {
                        pBNoviceTaskInfoDic[configVo.assignment[0]] = new List<PBNoviceTaskInfo>();
                    }
                    
                    pBNoviceTaskInfoDic[configVo.assignment[0]].Add(taskInfo);
                }
            }
        }

    }

    private void InitData()
    {
        configDic = new Dictionary<int, List<ConfigNoviceVO>>();
        // Configs with any non-zero days value are skipped. A new list is created the first time a
        // key is seen.
        foreach (var item in ConfigNoviceMgr.Ins.GetAllTabel().Values)
        {
            if (item.days ==0)
            {
                if (!configDic.ContainsKey(item.assignment[0]))
                {
                    configDic[item.assignment[0]] = new List<ConfigNoviceVO>();
                }
                
                configDic[item.assignment[0]].Add(item);
            }
        }
        
        var cfg = ConfigRewardPreviewMgr.Ins.GetAllTable();
        leftRewardPreview = new List<ConfigRewardPreviewVO>();
        rightRewardPreview = new List<ConfigRewardPreviewVO>();
        // Entries whose type is neither 1 nor 2 go into neither list.
        foreach (var vo in cfg.Values)
        {
            if (vo.type ==1)
            {
                leftRewardPreview.Add(vo);
            }

            if (vo.type ==2)
            {
                rightRewardPreview.Add(vo);
            }
        }
    }

    private void InitBtns()
    {
        // Both arrows on a side share one handler. The component's data value (1 or 2) tells the
        // handler which carousel to move.
        window.m_leftArrow1.onClick.Add(LeftClick);
        window.m_leftArrow2.onClick.Add(LeftClick);
        window.m_rightArrow1.onClick.Add(RightClick);
        window.m_rightArrow2.onClick.Add(RightClick);
        window.m_getRewardBtn1.onClick.Add(GetReward);
        window.m_getRewardBtn2.onClick.Add(GetReward);
    }

    private void GetReward(EventContext context)
    {
        // Sender data 1 claims the first config under key 13. Any other value claims the second.
        var taskType = Convert.ToInt32(context.sender.data) ==1 ?  configDic[13][0] : configDic[13][1];
        
        Log.Zero2($"请求获取任务奖励，奖励对应配置id为{taskType.id}");
        ProxyMgr.Ins.activityProxy.ReqGetTaskReward(taskType.id);
    }

    private void RightClick(EventContext context)
    {
        // Steps forward and clamps at the last entry. For example, with 3 previews and leftIndex
        // 2, it becomes 3 and is clamped back to 2.
        var type = Convert.ToInt32(context.sender.data);
        if (type ==1)
        {
            leftIndex++;
            var leftCount = leftRewardPreview.Count;
            if (leftIndex >= leftCount)
            {
                leftIndex = leftCount - 1;
            }
            
            SetArrow(leftRewardPreview.Count,leftIndex,window.m_leftArrow1,window.m_rightArrow1);
            SetModel(TaskType.TaskId1);
        }else if (type ==2)
        {
            rightIndex++;
            var rightCount = rightRewardPreview.Count;
            if (rightIndex >= rightCount)
            {
                rightIndex = rightCount - 1;
            }
            SetArrow(rightRewardPreview.Count,rightIndex,window.m_leftArrow2,window.m_rightArrow2);
            SetModel(TaskType.TaskId2);

        }
    }

    private void LeftClick(EventContext context)
    {
        // Steps back and clamps at 0, then refreshes that side's arrows and model.
        var type = Convert.ToInt32(context.sender.data);
        if (type ==1)
        {
            leftIndex--;
            if (leftIndex<0)
            {
                leftIndex = 0;
            }
            SetArrow(leftRewardPreview.Count,leftIndex,window.m_leftArrow1,window.m_rightArrow1);
            SetModel(TaskType.TaskId1);

        }else if (type ==2)
        {
            rightIndex--;
            if (rightIndex<0)
            {
                rightIndex = 0;
            }
            
            SetArrow(rightRewardPreview.Count,rightIndex,window.m_leftArrow2,window.m_rightArrow2);
            SetModel(TaskType.TaskId2);
        }
    }

    public override void Show(params object[] data)
    {

        // A request goes out only when the first argument is exactly the string "SevenDayDig".
        // Otherwise the panel shows whatever it last received.
        if (data is not null && data.Length > 0 && data[0] is string && (string)data[0] == "SevenDayDig")
        {
            ProxyMgr.Ins.activityProxy.ReqNoviceSevenDay();
        }
        
        base.Show(data);
    }

    public override void AddListener()
    {
        // Paired with RemoveListener on the same handler, so acks stop arriving once listeners are
        // removed.
        BrinoVex.EventDispatcher.AddEventListener<AckNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_UPDATE,RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<AckNoviceSevenDay>(EventID.ACTIVITY_SEVENDAY_UPDATE,RefreshView);
        base.RemoveListener();
    }

    /// <summary>
    /// Acks that arrive while the view is closed are dropped. timeCount is set before SetTimer,
    /// which starts from it, and tasks are regrouped before RefreshDetails reads them.
    /// </summary>
    private void RefreshView(AckNoviceSevenDay obj)
    {
        if (!isOpen)
        {
            return;
        }
        
        cmdInfo = obj;
        timeCount = (int)cmdInfo.LastTime;
        RefreshDayCmdInfo();
        SetTimer();
        RefreshDetails();
        SetRedPoint();
    }

    /// <summary>
    /// Seconds left. It is -1 until the first ack, and the timer decrements it once per tick.
    /// </summary>
    public int timeCount = -1;

    /// <summary>
    /// Only turns dot 410 on, when either slot is in state 1 (target reached, not yet claimed).
    /// Nothing here turns it off.
    /// </summary>
    private void SetRedPoint()
    {
        if (window.m_rewardType1.selectedIndex ==1 || window.m_rewardType2.selectedIndex ==1 )
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(410,true);
        }
    }

    private void RefreshDetails()
    {
        // Needs key 13 to hold at least two tasks. The first feeds slot 1 and the second feeds
        // slot 2.
        SetDetail(TaskType.TaskId1,window.m_reward1,pBNoviceTaskInfoDic[13][0]);
        SetDetail(TaskType.TaskId2,window.m_reward2,pBNoviceTaskInfoDic[13][1]);
    }

    /// <summary>
    /// Shows the first reward of the task's config, stores its item id on the button for the tip
    /// handler, and sets the slot controller. The controller states are 0 for in progress, 1 for
    /// reached but unclaimed, and 2 for claimed.
    /// </summary>
    private void SetDetail(TaskType taskType, GButton reward, PBNoviceTaskInfo taskInfo)
    {
        var configNoviceVo = ConfigNoviceMgr.Ins.getVO(taskInfo.TaskConfigId);
        var itemConfig = configNoviceVo.reward[0];
        var itemData = FGUIUtils.CreateItemData(itemConfig[0],itemConfig[1],itemConfig[2]);

        reward.data = itemConfig[0];
        
        FGUIUtils.SetPublicItem(reward as UI_Public.UI_PublicItem,itemData," ");
        
        reward.onClick.Add(onClickItem);
        
        Controller controller = taskType ==TaskType.TaskId1? window.m_rewardType1 : window.m_rewardType2;
        var selectIndex = 0;
        // For example, with assignment[1] = 10: Value 7 gives 0, Value 10 with IsGet false gives
        // 1, and Value 12 with IsGet true gives 2.
        if (taskInfo.Value < configNoviceVo.assignment[1])
        {
            selectIndex = 0;
        }else if (taskInfo.Value >= configNoviceVo.assignment[1] && taskInfo.IsGet ==false)
        {
            selectIndex = 1;
        }else if (taskInfo.Value >= configNoviceVo.assignment[1] && taskInfo.IsGet ==true)
        {
            selectIndex = 2;
        }

        controller.selectedIndex = selectIndex;
        
        var cmdText = taskType == TaskType.TaskId1 ? window.m_taskText1 : window.m_taskText2;
        // Fills the progress template, for example "7/10", and then flushes both variables at
        // once.
        cmdText.SetVar("currentValue", taskInfo.Value.ToString());

        cmdText.SetVar("maxValue", configNoviceVo.assignment[1].ToString()).FlushVars();
    }

    private void onClickItem(EventContext context)
    {
        // Reads the item id that SetDetail stored in the button's data.
        var dataId = Convert.ToInt32(context.sender.data);
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(dataId, TipsType.NormalItem,context.data);
    }

    private void SetAllModel()
    {
        SetModel(TaskType.TaskId1);
        SetModel(TaskType.TaskId2);
    }
    
    private void SetModel(TaskType taskType)
    {
        // The first call for a slot creates the model through the window's AddAnimator and caches
        // it. Later calls only swap its animation to the selected pet's skin.
        var uiModel = taskType == TaskType.TaskId1 ? _uiModel1 : _uiModel2;
        var modelParent = taskType == TaskType.TaskId1 ? window.m_modle1 : window.m_modle2;
        var petID = taskType == TaskType.TaskId1 ? leftRewardPreview[leftIndex].petID : rightRewardPreview[rightIndex].petID;
        var configEnemyBaseVo = ConfigEnemyBaseMgr.Ins.getVO(petID);
        if (uiModel !=null)
        {
            uiModel.SetAnimation((uint)configEnemyBaseVo.petSkin,true);
        }
        else
        {
            if (taskType ==TaskType.TaskId1)
            {
                _uiModel1 = limitActivitiesWindow.AddAnimator((uint)configEnemyBaseVo.petSkin,modelParent);
            }

            if (taskType ==TaskType.TaskId2)
            {
                _uiModel2 = limitActivitiesWindow.AddAnimator((uint)configEnemyBaseVo.petSkin,modelParent);
            }


        }

        var petName = taskType == TaskType.TaskId1 ? window.m_petName1 : window.m_petName2;
        // The pet name comes from the enemy config's language id.
        petName.text = FGUIUtils.GetStringByLangID(configEnemyBaseVo.name);
    }


    private void SetAllArrow()
    {
        SetArrow(leftRewardPreview.Count,leftIndex,window.m_leftArrow1,window.m_rightArrow1);
        SetArrow(rightRewardPreview.Count,rightIndex,window.m_leftArrow2,window.m_rightArrow2);
    }
    
    /// <summary>
    /// Both arrows are hidden when there is at most one entry. With 3 entries, index 0 shows only
    /// the right arrow, index 1 shows both, and index 2 shows only the left arrow.
    /// </summary>
    private void SetArrow(int count , int index,GLoader left,GLoader right)
    {
        if (count <= 1)
        {
            left.visible = false;
            right.visible = false;
            return;
        }
        
        if (index ==0)
        {
            left.visible = false;
            right.visible = true;
        }else if (index == count -1)
        {
            left.visible = true;
            right.visible = false;
        }
        else
        {
            left.visible = true;
            right.visible = true;
        }
    }
    
    private void SetTimer()
    {
        // Starts only once. Later acks overwrite timeCount, and the running timer keeps counting
        // from the new value.
        if (m_timer == null)
        {
            _dateItem = new DateItem(0, 0, 0, 0);
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeCount, 1f, TimeOutCallBack);
        }
    }

    private void TimeOutCallBack(FixedTimer obj)
    {
        // Each tick removes one second. At 0 the timer stops and the text keeps its last values,
        // and only day and hour are written.
        timeCount -= 1;
        if (timeCount <= 0)
        {
            clearTimer();
            return;
        }

        _dateItem = Utils.TimeDayHourMinuteSec(timeCount, _dateItem);
        window.m_timeContent.SetVar("day", _dateItem.day.ToString("00"))
                  .SetVar("hour", _dateItem.hour.ToString("00"))
                  .FlushVars();
    }

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            // Cleared after Stop so that a later SetTimer can start a new timer.
            m_timer = null;
        }
    }

    public override void Close()
    {
        // Stops the countdown before the base class closes the view.
        clearTimer();
        base.Close();
    }
}
