/*
 * Shows a task activity page with a virtual list of tasks, a purchase button and the activity's
 * time window. Show fills the fixed texts and the time. The task rows are rebuilt only when an
 * AckLoverRiverTask event arrives: its tasks are copied into taskInfoList and sorted, then the
 * list length is set so the renderer draws each row from that list. Drawing the rows also sets
 * isAllOver, which the buy button checks before starting the recharge. Each row's claim button
 * sends its task's ConfigId to the activity proxy.
 */
using UnityEngine;
using UI_LimitActivity;
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using ProtoVO;
using System;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class LimitActivityQiXiChallengeView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityQiXiChallengeView m_view;
    private LimitActivityWindow m_LimitActivityWindow;

    /// <summary>
    /// Sorted copy of the tasks from the last update event. A row index in the virtual list indexes
    /// straight into it, so it is filled before numItems is set.
    /// </summary>
    private List<PBLoverRiverTaskInfo> taskInfoList;
    private ActivityInfo m_activityInfo;

    //当前是否有未完成的任务
    private bool isAllOver;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityQiXiChallengeView;

        m_view.m_taskList.itemRenderer = taskListRenderer;
        m_view.m_taskList.SetVirtual();

        m_view.m_buyButton.onClick.Add(buyButtonClick);
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckLoverRiverTask>(EventID.ACTIVITY_QIXITASK_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckLoverRiverTask>(EventID.ACTIVITY_QIXITASK_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        refreshActivity();

        m_view.m_tips2.SetVar("num", ConfigAllControlVO.ConfigQixiTaskPayReward[400011].ToString()).FlushVars();
       ((GRichTextField)m_view.m_buyButton.GetChild("title")).singleLine = false;
        m_view.m_showTipsText.text = FGUIUtils.FormatStringByLangID(72131);
    }

    void refreshActivity()
    {
        if (!m_view.visible)
            return;
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.QiXiTask);
        if(m_activityInfo!=null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
    }

    void updateView(AckLoverRiverTask data)
    {
        if(data!=null)
        {
            if (taskInfoList == null)
            {
                taskInfoList = new List<PBLoverRiverTaskInfo>();
            }
            // Clearing the list and resetting isAllOver makes each update start fresh. isAllOver
            // turns true again only when the renderer draws a row that is still in state 0.
            taskInfoList.Clear();

            isAllOver = false;

            //购买状态
            m_view.m_isBuyCon.selectedIndex = data.BuyState;
            // With BuyState 0 the page can be replaced. It becomes page 2 when the
            // ConfigServiceMgr check passes, then page 3 with the dollar price when
            // IsForeignOrArea is true. Page 3 is checked last, so it wins if both hold; otherwise
            // the title keeps the rmb price of pay config 381.
            if(data.BuyState==0)
            {
                if(HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
                    m_view.m_isBuyCon.selectedIndex = 2;
                
                ConfigPayVO cfg = HotSingleton<ConfigPayMgr>.Ins.getVO(381);
                ((GRichTextField)m_view.m_buyButton.GetChild("title")).SetVar("num", cfg.rmb.ToString()).FlushVars();
                if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    m_view.m_isBuyCon.selectedIndex = 3;
                    ((GRichTextField)m_view.m_buyButton.GetChild("title")).SetVar("num", cfg.dollar).FlushVars();
                }
            }

            //任务状态
            for (int i = 0; i < data.TaskInfo.Count; i++)
            {
                taskInfoList.Add(data.TaskInfo[i]);
            }

            // Unclaimed tasks come before claimed ones. Among unclaimed tasks, those whose Value
            // reaches the config max come first, then the higher Value, then ascending ConfigId.
            // Example with max 10: Values 10, 7 and 4 stay in that order, and a claimed task at 10
            // goes after all of them.
            taskInfoList.Sort((PBLoverRiverTaskInfo a, PBLoverRiverTaskInfo b) => 
            {
                //不可领取在前，可领取在后，已领取最后
                if (a.IsGet != b.IsGet)
                {
                    return a.IsGet ? 1 : -1;
                }

                //按任务进度排序，在都未领取的情况下
                if(!a.IsGet && !b.IsGet)
                {
                    var aMax = HotSingleton<ConfigQixiNoviceMgr>.Ins.getMaxCount(a.ConfigId);

                    var bMax = HotSingleton<ConfigQixiNoviceMgr>.Ins.getMaxCount(b.ConfigId);

                    var aSuccess = a.Value >= aMax;

                    var bSuccess = b.Value >= bMax;

                    if (aSuccess != bSuccess)
                    {
                        return aSuccess ? -1 : 1;
                    }
                    else
                    {
                        if(a.Value != b.Value)
                        {
                            // The reversed comparison puts higher progress first: with a.Value 5
                            // and b.Value 3 it returns 3.CompareTo(5) = -1, so a sorts ahead of b.
                            return b.Value.CompareTo(a.Value);
                        }
                    }
                }

                return a.ConfigId.CompareTo(b.ConfigId);
            });

            m_view.m_taskList.numItems = taskInfoList.Count;
            m_view.m_taskList.EnsureBoundsCorrect();
        }
    }

    void taskListRenderer(int index, GObject obj)
    {
        var item = obj as UI_LimitActivity.UI_qixiChallengeTaskItem;
        var data = taskInfoList[index];

        var cfg = HotSingleton<ConfigQixiNoviceMgr>.Ins.getVO(data.ConfigId);
        if(cfg!=null)
        {
            if(cfg.assignment.Count > 0)
            {
                if(cfg.assignment[0] == 34)
                {
                    //34-猎命师--种族名称1--赛季
                    if(cfg.assignment.Count>1)
                        item.m_taskName.text = FGUIUtils.FormatStringByLangID(cfg.describe, cfg.assignment[1], HotSingleton<ConfigRaceMgr>.Ins.getRaceName(cfg.assignment[2]));
                }
                else if(cfg.assignment[0] == 38)
                {
                    //38-指定天空之塔挑战层数--天空之塔名称--目标层数
                    if (cfg.assignment.Count > 1)
                        item.m_taskName.text = FGUIUtils.FormatStringByLangID(cfg.describe, cfg.assignment[1], HotSingleton<ConfigSceneMgr>.Ins.getMapName(cfg.assignment[2]));
                }
                else
                {
                    //33-好感度--目标值
                    //35-回溯次数--目标次数
                    //36-从误区返回水月神殿--回到目标层数--
                    //37-挑战黑卵试炼的目标次数--目标难度--目标回溯次数
                    item.m_taskName.text = FGUIUtils.FormatStringByLangID(cfg.describe, cfg.assignment[1]);
                }
                
                // assignment[1] is the target that drives both the bar and the row state. With a
                // target of 10, Value 7 gives state 0 (in progress) and Value 10 gives state 1
                // (claimable). Any claimed task gives state 2.
                item.m_taskSch.max = cfg.assignment[1];
                item.m_taskSch.value = data.Value;
                if (!data.IsGet)
                {
                    item.m_isState.selectedIndex = data.Value < cfg.assignment[1] ? 0 : 1;
                }
                else
                {
                    item.m_isState.selectedIndex = 2;
                }

                if (item.m_isState.selectedIndex == 0)
                {
                    isAllOver = true;
                }
            }

            // Only the first reward entry is shown, and its three values fill the first, third and
            // fifth Creation arguments.
            if(cfg.reward.Count > 0)
            {
                var temp = cfg.reward[0];
                CommonConfigItemData rewardData = new CommonConfigItemData().Creation(
                    temp[0],
                    0,
                    temp[1],
                    0,
                    temp[2],
                    true,
                    false
                    );
                m_LimitActivityWindow.setItemData(item.m_Item, rewardData);
            }

            //奖励领取按钮显示
            item.m_getButton.data = data.ConfigId;
            item.m_getButton.onClick.Add(getButtonClick);
        }
    }

    /// <summary>
    /// 购买
    /// </summary>
    void buyButtonClick()
    {
        // The recharge starts only when isAllOver is true, meaning a drawn row was still in state
        // 0. Otherwise error tip 10003 is shown and nothing is sent.
        if (!isAllOver)
        {
            TipsMgr.Ins.ShowErrorTips(10003);
            return;
        }
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(381);
    }

    /// <summary>
    /// 领取
    /// </summary>
    void getButtonClick(EventContext obj)
    {
        // The sender is the row's claim button, whose data holds the ConfigId set by the renderer.
        // That id goes out together with the task activity type.
        var data = (int)((GObject)obj.sender).data;
        ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.QiXiTask, data);
    }

    public override void Close()
    {
        base.Close();
    }
}
