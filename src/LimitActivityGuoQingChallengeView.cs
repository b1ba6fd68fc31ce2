/*
 * Shows the National Day task list of the limited activity window and lets the player claim
 * finished tasks. Task data only arrives through the ACTIVITY_GUOQINGTASK_UPDATE event; updateView
 * copies and sorts it before setting the virtual list's item count, while Show only refreshes the
 * activity time text. Each row builds its description, progress and state from the task config,
 * and its button sends a claim request keyed by ConfigId.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_LimitActivity;
using BrinoVex;

public class LimitActivityGuoQingChallengeView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityGuoQingChallengeView m_view;

    private LimitActivityWindow m_LimitActivityWindow;
    /// <summary>
    /// Sorted copy of the last task reply. The list renderer indexes into it, so it must be filled
    /// before numItems is set.
    /// </summary>
    private List<PBNationalDayTaskInfo> taskInfoList;
    private ActivityInfo m_activityInfo;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityGuoQingChallengeView;
        m_view.m_taskList.itemRenderer = taskListRenderer;
        m_view.m_taskList.SetVirtual();
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckNationalDayTask>(EventID.ACTIVITY_GUOQINGTASK_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckNationalDayTask>(EventID.ACTIVITY_GUOQINGTASK_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        base.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshActivity();
    }
    private void refreshActivity()
    {
        if (!m_view.visible)
        {
            return;
        }
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.GuoQingTask);
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
    }
    private void updateView(AckNationalDayTask data)
    {
        if (data != null)
        {
            if(taskInfoList == null)
            {
                taskInfoList = new List<PBNationalDayTaskInfo>();
            }
            taskInfoList.Clear();
            for (int i = 0; i < data.TaskInfo.Count; i++)
            {
                taskInfoList.Add(data.TaskInfo[i]);
            }
            // Order: unclaimed tasks before claimed ones. Among unclaimed tasks, those at or past
            // getMaxCount come first, then higher Value; remaining ties, and all claimed tasks, go
            // by ascending ConfigId. Example: unclaimed A (5 of 5), unclaimed B (3 of 5) and
            // claimed C sort as A, B, C.
            taskInfoList.Sort((a, b) =>
            {
                if (a.IsGet != b.IsGet)
                {
                    return a.IsGet ? 1 : -1;
                }
                else
                {
                    if(!a.IsGet && !b.IsGet)
                    {
                        int c = HotSingleton<ConfigNationalDayTaskMgr>.Ins.getMaxCount(a.ConfigId);
                        int d = HotSingleton<ConfigNationalDayTaskMgr>.Ins.getMaxCount(b.ConfigId);
                        bool e = a.Value >= c;
                        bool f = b.Value >= d;
                        if(e != f)
                        {
                            return e ? -1 : 1;
                        }
                        if(a.Value != b.Value)
                        {
                            return b.Value.CompareTo(a.Value);
                        }
                    }
                    return a.ConfigId.CompareTo(b.ConfigId);
                }

            });
            m_view.m_taskList.numItems = taskInfoList.Count;
        }
    }
    /// <summary>
    /// assignment[0] selects the description format: 34 adds a race name and 38 a map name, both
    /// looked up from the ID in assignment[2]. Other types format only the target count in
    /// assignment[1], which also sets the progress bar maximum.
    /// </summary>
    private void taskListRenderer(int index, GObject obj)
    {
        UI_qixiChallengeTaskItem item = obj as UI_qixiChallengeTaskItem;
        PBNationalDayTaskInfo vo = taskInfoList[index];
        ConfigNationalDayTaskVO tableVO = HotSingleton<ConfigNationalDayTaskMgr>.Ins.getVO(vo.ConfigId);
        if (tableVO != null)
        {
            if(tableVO.assignment.Count > 0)
            {
                if (tableVO.assignment[0] == 34)
                {
                    if (tableVO.assignment.Count > 1)
                    {
                        item.m_taskName.text = FGUIUtils.FormatStringByLangID(tableVO.describe, tableVO.assignment[1], HotSingleton<ConfigRaceMgr>.Ins.getRaceName(tableVO.assignment[2]));
                    }
                }
                else if(tableVO.assignment[0] == 38)
                {
                    if (tableVO.assignment.Count > 1)
                    {
                        item.m_taskName.text = FGUIUtils.FormatStringByLangID(tableVO.describe, tableVO.assignment[1], HotSingleton<ConfigSceneMgr>.Ins.getMapName(tableVO.assignment[2]));
                    }
                }
                else
                {
                    item.m_taskName.text = FGUIUtils.FormatStringByLangID(tableVO.describe, tableVO.assignment[1]);
                }
                item.m_taskSch.max = tableVO.assignment[1];
                item.m_taskSch.value = vo.Value;
                // State 0 while Value is below the target, 1 once it can be claimed, and 2 after
                // it has been claimed.
                if (!vo.IsGet)
                {
                    item.m_isState.selectedIndex = vo.Value < tableVO.assignment[1] ? 0 : 1;
                }
                else
                {
                    item.m_isState.selectedIndex = 2;
                }
            }
            if(tableVO.reward.Count > 0)
            {
                // Only the first reward entry is shown; three of its values are passed to Creation
                // to build the item data.
                var itemArr = tableVO.reward[0];
                CommonConfigItemData vo2 = new CommonConfigItemData().Creation(itemArr[0], 0, itemArr[1], 0, itemArr[2], true);
                m_LimitActivityWindow.setItemData(item.m_Item, vo2);
            }
            // The button carries the task's ConfigId, so getButtonClick can send the claim without
            // looking the row up again.
            item.m_getButton.data = vo.ConfigId;
            item.m_getButton.onClick.Add(getButtonClick);
        }
    }

    private void getButtonClick(EventContext obj)
    {
        var id = (int)obj.sender.data;
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqNationalDayGetReward(id);
    }
    public override void Close()
    {
        base.Close();
    }
}
