/*
 * Shows the player's task journal as a two-level tree menu and a detail panel. The folders are six
 * fixed task categories and the leaves are the current tasks; the panel has a title, a
 * description, rewards and go, reset and give-up buttons. initView builds the folders once through
 * createNode, and Show and the two task-list events fill the leaves from TaskModel through
 * UpdateSubs, which expands one folder and selects its last leaf. Selecting a leaf calls
 * UpdateView, which stores the leaf's object in mTaskData, fills the reward lists through
 * ConvertRewardItem and sets the buttons. The button handlers branch on the runtime type of
 * mTaskData (ConfigTaskpanelVO, PBPerciousTA, TaskTransData or RingTaskData) and then send proxy
 * requests or start auto-movement.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using Spine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Zero;
using BrinoVex;

/// <summary>
/// TaskWindow.cs
/// </summary>
public class TaskWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated view bound in initView; every other method reads it, so Init must run before Show
    /// or any event handler.
    /// </summary>
    UI_Task.UI_TaskWindow window;
    /// <summary>
    /// Rewards shown by m_list_reward; RenderListItem indexes into it, so its Count must match that
    /// list's numItems whenever the list renders.
    /// </summary>
    List<CommonConfigItemData> rewardItemList = new List<CommonConfigItemData>();
    /// <summary>
    /// Rewards shown by m_list_rewardExtra; only ConvertRewardItem for a RingTaskData adds to it.
    /// </summary>
    List<CommonConfigItemData> rewardItemListExtra = new List<CommonConfigItemData>();

    private int m_mainMenu; // 2级菜单标签，当前选择的主菜单int
    private int m_subMenu; // 右侧2级菜单标签，当前选择的子菜单int

    private ConfigItemCompoundVO m_config; // 子菜单数据
    GList mRewardItemList;
    /// <summary>
    /// Object behind the selected leaf, set by UpdateView; the button handlers read it and only log
    /// an error when it is null.
    /// </summary>
    private object mTaskData;
    GTreeNode mGoMainNode;//前往任务主线节点


    /// <summary>
    /// Maps each category key from createNode to its folder node; addSub and UpdateSubs index it
    /// directly, so an unknown key throws KeyNotFoundException.
    /// </summary>
    Dictionary<int, GTreeNode> mTopNodeDic = new Dictionary<int, GTreeNode>();
    /// <summary>
    /// Leaves added under each category, in the order addSub added them; removeSubNodesByTaskType
    /// uses it to detach and forget them.
    /// </summary>
    Dictionary<int, List<GTreeNode>> mSubNodesDic = new Dictionary<int, List<GTreeNode>>();


    /// <summary>
    /// Route scratch for OnClickGo: the destination is pushed first and waypoints after it, so
    /// ToList returns them nearest-first.
    /// </summary>
    private Stack<AutoMoveData> dataSave = new Stack<AutoMoveData>();

    /// <summary>
    /// Category whose folder UpdateSubs expands and whose last leaf it selects.
    /// </summary>
    private int selectIndex;//默认选中项
    private class MenuParam
    {
        public int mainMenu;
        public int subMenu;
        public MenuParam(int main, int sub)
        {
            mainMenu = main;
            subMenu = sub;
        }
    }

    public override string name
    {
        get
        {
            return "TaskWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Task";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }


    /// <summary>
    /// Builds a new list on each read, so a caller changing it does not affect later reads.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> li = new List<string>();
            li.Add("UI_Public");
            return li;
        }
    }

    /// <summary>
    /// Order matters: initView builds the folders and dictionaries that Show and UpdateSubs later
    /// index.
    /// </summary>
    public override void Init()
    {
        AddBlackView();
        initView();
    }

    /// <summary>
    /// Both events lead to UpdateTaskList, which clears and rebuilds every category's leaves.
    /// </summary>
    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener(EventID.TASK_LIST_UPDATE, UpdateTaskList);
        BrinoVex.EventDispatcher.AddEventListener(EventID.TASK_MAIN_FINISH_LIST_UPDATE, UpdateTaskList);
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.TASK_LIST_UPDATE, UpdateTaskList);
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.TASK_MAIN_FINISH_LIST_UPDATE, UpdateTaskList);
    }

    /// <summary>
    /// Fills the tree for this opening, then asks the server for the completed NPC task list.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);

        // The default is 10018, the first key in createNode's list; data[0], if given, must be a
        // boxed int that is one of those keys, because the cast and the dictionary lookups in
        // UpdateSubs throw otherwise.
        selectIndex = 10018;

        if (data != null && data.Length > 0)
        {
            selectIndex = (int)data[0];
        }
        UpdateSubs();

        ProxyMgr.Ins.taskProxy.ReqNpcTaskCompletedList();
    }
    void initView()
    {
        window = this.getUiWindow<UI_Task.UI_TaskWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));

        window.m_btn_reset.onClick.Add(OnClickReset);
        window.m_btn_go.onClick.Add(OnClickGo);
        window.m_btn_giveUp.onClick.Add(OnClickGiveUp);

        mRewardItemList = window.m_cnt_reward.m_list_reward;
        // The renderer is attached here, before any numItems assignment, because FairyGUI calls
        // itemRenderer for each item when numItems is set.
        mRewardItemList.itemRenderer = RenderListItem;

        window.m_cnt_reward.m_list_rewardExtra.itemRenderer = RenderListItem1;

        // Folders and leaves are drawn by renderTreeNode; a click on any tree item goes to
        // onClickNode.
        window.m_menuList.treeNodeRender = renderTreeNode;
        window.m_menuList.onClickItem.Add(onClickNode);
        // createNode must run only once: a second call would throw on Dictionary.Add with keys
        // that already exist.
        createNode();
        InitResource(window.m_cnt_resource);


        rewardItemList.Clear();
        rewardItemListExtra.Clear();

    }
    /// <summary>
    /// index stays inside rewardItemList because UpdateView sets numItems to its Count right after
    /// ConvertRewardItem.
    /// </summary>
    void RenderListItem(int index, GObject obj)
    {
        UI_Public.UI_ItemPublicFrame item = obj as UI_Public.UI_ItemPublicFrame;
        setItemData(item, rewardItemList[index], null);
    }
    /// <summary>
    /// The count for this list is set only in the RingTaskData branch of UpdateView, and only when
    /// extra rewards exist.
    /// </summary>
    void RenderListItem1(int index, GObject obj)
    {
        UI_Public.UI_ItemPublicFrame item = obj as UI_Public.UI_ItemPublicFrame;
        setItemData(item, rewardItemListExtra[index], null);
    }

    /// <summary>
    /// 重置
    /// </summary>
    void OnClickReset()
    {
        if (mTaskData == null)
        {
            Log.Error("重置任务数据为空！！！");
            return;
        }
        // The callback reads mTaskData when the player confirms, not when the dialog opens, so it
        // acts on whichever leaf is selected at that moment. TaskTransData resets by Id and
        // teamId; panel and daily tasks reset by a task id, which for a daily task is looked up
        // from its TaskLibId.
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(212002, () =>
        {
            if (mTaskData is TaskTransData)
            {
                TaskTransData data = mTaskData as TaskTransData;
                ProxyMgr.Ins.taskProxy.ReqTaskRest(data.Id, data.teamId);
            }
            else
            {
                int taskId = 0;
                if (mTaskData is ConfigTaskpanelVO)
                {
                    taskId = (mTaskData as ConfigTaskpanelVO).ID;
                }
                else if (mTaskData is PBPerciousTA)
                {
                    PBPerciousTA data = mTaskData as PBPerciousTA;
                    taskId = ConfigDailyTaskMgr.Ins.getVO(data.TaskLibId).id;
                }
                ProxyMgr.Ins.taskProxy.ReqNpcTaskRest(taskId);
            }
        });
    }

    /// <summary>
    /// 前往
    /// </summary>
    void OnClickGo()
    {
        if (mTaskData == null)
        {
            Log.Error("前往任务数据为空！！！");
            return;
        }
        // A team member who follows the leader cannot start movement; a language tip is shown
        // instead.
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520323);
            return;
        }
        // Trans tasks with an NPC go to the NPC's floor at borncenter[0], borncenter[1], passing
        // taskfirstfinding as the route when it has entries. The window closes whether or not
        // movement started, including when npcId is 0 or less.
        if (mTaskData is TaskTransData)
        {
            TaskTransData date = mTaskData as TaskTransData;
            if (date.npcId > 0)
            {
                ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(date.npcId);
                if (npcVO != null)
                {
                    if (date.taskfirstfinding != null && date.taskfirstfinding.Count > 0)
                    {
                        GameSceneMgr.Ins.AutoMove(npcVO.floorid, npcVO.borncenter[0], npcVO.borncenter[1], date.taskfirstfinding);
                    }
                    else
                    {
                        AutoMove(npcVO.floorid, npcVO.borncenter[0], npcVO.borncenter[1]);
                    }
                }
                else
                {
                    // Without an NPC config, the position comes from the server's doing-task
                    // entry; a missing entry or map id 0 only logs.
                    PBDoingTask pBDoing = TaskModel.Ins.AutoPos(date.Id);
                    if (pBDoing == null)
                    {
                        Log.Error("该任务不在任务列表中");
                    }
                    else if (pBDoing.MapId == 0)
                    {
                        Log.Error("服务器返回地图数据ID为0");
                    }
                    else
                    {
                        AutoMove(pBDoing.MapId, pBDoing.X, pBDoing.Y);
                    }
                }
            }
            OnClickClose();

            return;
        }
        int taskId = 0;
        if (mTaskData is ConfigTaskpanelVO)
        {
            taskId = (mTaskData as ConfigTaskpanelVO).ID;
        }
        else if (mTaskData is PBPerciousTA)
        {
            // Daily tasks move straight to the map and coordinates carried in the server data,
            // then close the window.
            PBPerciousTA data = mTaskData as PBPerciousTA;
            taskId = ConfigDailyTaskMgr.Ins.getVO(data.TaskLibId).id;
            AutoMove(data.MapId, data.X, data.Y);
            OnClickClose();
            return;
        }
        // Panel and ring tasks not yet in the task list are added to it before moving.
        if (!TaskModel.Ins.IsTaskList(taskId))
        {
            ProxyMgr.Ins.taskProxy.ReqNpcTaskAddToList(taskId);
        }

        // Ring destination: wayfinding when it holds exactly three values [scene, x, y]; otherwise
        // the battle NPC when battleNPCID is above 0, else the task NPC. If neither NPC resolves,
        // scene 0 at 0,0 is still pushed.
        if (mTaskData is RingTaskData)
        {
            RingTaskData data = mTaskData as RingTaskData;
            if (data.CurrentTask.Over)
            {
                TipsMgr.Ins.ShowLanguageTips(480191);
            }
            else
            {                  
                int sceneId = 0;
                int x = 0,
                    y = 0;
                ConfigTaskLibraryVO config = data.Config;
                if (config.wayfinding != null && config.wayfinding.Count == 3)
                {
                    sceneId = config.wayfinding[0];
                    x = config.wayfinding[1];
                    y = config.wayfinding[2];
                }
                else
                {
                    int npcId = config.battleNPCID > 0 ? config.battleNPCID : config.taskNpcID;
                    ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(npcId);
                    if (npcVO != null)
                    {
                        sceneId = npcVO.floorid;
                        x = npcVO.borncenter[0];
                        y = npcVO.borncenter[1];
                    }
                }
                // Only the destination is pushed here; taskfinding goes to AutoMove as a separate
                // route argument and only when the player is on another scene.
                dataSave.Clear();
                dataSave.Push((new AutoMoveData(sceneId, x, y)));
                if (GameSceneMgr.Ins.SceneId != sceneId)
                {
                    if (config.taskfinding != null && config.taskfinding.Count > 0)
                    {
                        GameSceneMgr.Ins.AutoMove(dataSave.ToList(), config.taskfinding);
                    }
                    else
                    {
                        GameSceneMgr.Ins.AutoMove(dataSave.ToList(), null);
                    }
                }
                else
                {
                    GameSceneMgr.Ins.AutoMove(dataSave.ToList(), null);
                }
            }
        }

        else
        {
            // This branch takes its destination from TaskModel's GoingEvnetId, not from the
            // selected panel's ID, and returns silently when there is no going event.
            if (TaskModel.Ins.GoingEvnetId <= 0)
            {
                return;
            }
            ConfigTaskVO taskVo = ConfigTaskMgr.Ins.getVO(TaskModel.Ins.GoingEvnetId);
            if (taskVo == null)
            {
                Log.Error("taskVo前往任务数据为空,GoingEvnetId == " + TaskModel.Ins.GoingEvnetId);
                return;
            }

            int sceneId = 0;
            int x = 0,
                y = 0;
            if (taskVo.wayfinding != null && taskVo.wayfinding.Count == 3)
            {
                sceneId = taskVo.wayfinding[0];
                x = taskVo.wayfinding[1];
                y = taskVo.wayfinding[2];
            }
            else
            {
                int npcId = taskVo.taskNpcID;
                ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(npcId);
                if (npcVO != null)
                {
                    sceneId = npcVO.floorid;
                    x = npcVO.borncenter[0];
                    y = npcVO.borncenter[1];
                }
            }

            // No destination scene resolved, so no movement starts.
            if (sceneId <= 0)
            {
                return;
            }
            dataSave.Clear();

            dataSave.Push((new AutoMoveData(sceneId, x, y)));

            // Walks taskfinding backwards, pushing each [map, x, y] and stopping after pushing the
            // entry on the current scene. Example: taskfinding maps 1, 2, 3, current scene 2,
            // destination 4: push 4, 3, 2, stop; ToList gives [2, 3, 4]. If no entry matches,
            // every entry is pushed and the list starts with taskfinding[0].
            if (GameSceneMgr.Ins.SceneId != sceneId)
            {
                if (taskVo.taskfinding != null && taskVo.taskfinding.Count > 0)
                {
                    for (int i = taskVo.taskfinding.Count - 1; i >= 0; i--)
                    {
                        dataSave.Push((new AutoMoveData(taskVo.taskfinding[i][0], taskVo.taskfinding[i][1], taskVo.taskfinding[i][2])));
                        if (dataSave.Peek().MapId == GameSceneMgr.Ins.SceneId)
                        {
                            break;
                        }
                    }
                }
            }
            // taskfirstfinding is passed only when the player is not already on the destination
            // scene.
            if (GameSceneMgr.Ins.SceneId != sceneId)
            {
                if (taskVo.taskfirstfinding != null && taskVo.taskfirstfinding.Count > 0)
                {
                    GameSceneMgr.Ins.AutoMove(dataSave.ToList(), taskVo.taskfirstfinding);
                }
                else
                {
                    GameSceneMgr.Ins.AutoMove(dataSave.ToList(), null);
                }
            }
            else
            {
                GameSceneMgr.Ins.AutoMove(dataSave.ToList(), null);
            }
        }
    }

    /// <summary>
    /// 放弃
    /// </summary>
    void OnClickGiveUp()
    {
        // Giving up acts only for ring and daily tasks; other types return without a request.
        if (mTaskData == null)
        {
            Log.Error("放弃任务数据为空！！！");
            return;
        }
        if (mTaskData is RingTaskData)
        {
            // taskData is captured at click time, so confirming gives up the ring task shown when
            // the dialog opened.
            RingTaskData taskData = mTaskData as RingTaskData;
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180035, () =>
            {
                ProxyMgr.Ins.npcProxy.ReqNpcEvent(taskData.Config.taskNpcID, 2005022);
            });
            return;
        }
        else if (mTaskData is PBPerciousTA)
        {
            // Daily cancellation is keyed by the config's taskType, not the task id; nothing is
            // sent when the config is missing.
            PBPerciousTA data = mTaskData as PBPerciousTA;
            ConfigDailyTaskVO config = ConfigDailyTaskMgr.Ins.getVO(data.TaskLibId);
            if (config != null)
            {
                ProxyMgr.Ins.taskProxy.ReqDailyNpcCancel(config.taskType);
            }
            return;
        }
    }


    /// <summary>
    /// Removes every leaf and re-adds them from TaskModel; UpdateSubs then reselects a leaf and
    /// refreshes the detail panel.
    /// </summary>
    public void UpdateTaskList()
    {
        removeAllSubNodes();
        UpdateSubs();
    }

    /// <summary>
    /// Creates one folder per category with its int key as node data, which renderTreeNode uses for
    /// the title, plus an empty leaf list per key.
    /// </summary>
    void createNode()
    {
        //主线任务，玩家转职，宠物转职，支线任务，日常任务，使命任务
        var list = new List<int>() { 10018/*主线任务*/, 10020/*玩家转职*/, 10021/*宠物转职*/, 10022/*支线任务*/, 10019/*日常任务*/, 490074/*使命任务*/ };
        for (int i = 0; i < list.Count; i++)
        {
            var node = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
            node.data = list[i];
            window.m_menuList.rootNode.AddChild(node);
            mTopNodeDic.Add(list[i], node);
            mSubNodesDic.Add(list[i], new List<GTreeNode>());
        }
    }

    /// <summary>
    /// Adds leaves from TaskModel: the going main task through its panel config, unfinished
    /// dailies, player and pet trans tasks, side tasks, and the ring task unless its current step
    /// is over. Existing leaves are not removed here; UpdateTaskList removes them first.
    /// </summary>
    public void UpdateSubs()
    {
        //任务
        if (TaskModel.Ins.TaskState != null && TaskModel.Ins.TaskState.GoingEvnetId > 0)
        {
            var task = ConfigTaskMgr.Ins.getVO(TaskModel.Ins.TaskState.GoingEvnetId);
            var panel = ConfigTaskpanelMgr.Ins.getVO(task.taskpanelid);
            addSub(10018, panel);
        }
        //日常

        foreach (PBPerciousTA dailyTask in TaskModel.Ins.DayTasks)
        {
            if (!dailyTask.Over)
            {
                addSub(10019, dailyTask);
            }
        }

        //任务化改造
        foreach (KeyValuePair<int, TaskTransData> task1 in TaskModel.Ins.GetPlayerTurnTask())
        {
            // Player trans tasks are re-read from TaskTransDataDic by Id, and that indexer throws
            // when the Id is absent.
            addSub(10020, ConfigNewTaskDataMgr.Ins.TaskTransDataDic[task1.Value.Id]);
        }
        foreach (var petTask in TaskModel.Ins.GetPetTurnTask())
        {
            addSub(10021, petTask.Value);
        }

        //支线
        foreach (var task in TaskModel.Ins.GetSubTask())
        {
            addSub(10022, task.Value);
        }

        //环任务
        if (TaskModel.Ins.CurrentRingTask != null && !TaskModel.Ins.CurrentRingTask.CurrentTask.Over)
        {
            addSub(490074, TaskModel.Ins.CurrentRingTask);
        }

        // Expands the chosen folder and selects its last leaf, the one added most recently; with
        // no leaves the detail panel keeps its previous content.
        mTopNodeDic[selectIndex].expanded = true;
        if (mGoMainNode != null)
        {
            window.m_menuList.SelectNode(mGoMainNode);
            UpdateView(mGoMainNode.data);
        }
        else
        {
            int count = mSubNodesDic[selectIndex].Count;
            if (count > 0)
            {
                GTreeNode node = mSubNodesDic[selectIndex][count - 1];                
                if (node != null)
                {
                    window.m_menuList.SelectNode(node);
                    UpdateView(node.data);
                }
            }
        }
        
    }

    /// <summary>
    /// Records the leaf in both the tree and mSubNodesDic so removeSubNodesByTaskType can find it
    /// later.
    /// </summary>
    GTreeNode addSub(int taskType, object data)
    {
        var node = new GTreeNode(false, "ui://h3h6a5f0r1xcbkm");
        node.data = data;
        mTopNodeDic[taskType].AddChild(node);
        mSubNodesDic[taskType].Add(node);
        return node;
    }
    void renderTreeNode(GTreeNode node, GComponent obj)
    {
        if (node.isFolder)
        {
            UI_Public.UI_TreeNewItem item = obj as UI_Public.UI_TreeNewItem;
            // Folder data is the int key from createNode, passed to GetStringByLangID to get the
            // title.
            int taskType = (int)node.data;
            item.title = taskType.GetStringByLangID();
        }
        else
        {
            UI_Public.UI_TreeSubNewItem item = obj as UI_Public.UI_TreeSubNewItem;
            // Both controllers are reset on every render, so the done mark shows only where a
            // branch below sets it.
            item.m_isShowHeadCon.selectedIndex = 1;
            item.m_ctrl_done.selectedIndex = 0;
            //任务
            if (node.data is ConfigTaskpanelVO)
            {
                ConfigTaskpanelVO vo = node.data as ConfigTaskpanelVO;
                // Curly braces in names are shown as square brackets, as UpdateView does for
                // titles.
                item.m_titleText.text = vo.taskName.GetStringByLangID().Replace("{", "[").Replace("}", "]");
                if (TaskModel.Ins.IsEndTask(vo.ID))
                {
                    item.m_ctrl_done.selectedIndex = 1;
                }
            }
            //日常
            else if (node.data is PBPerciousTA)
            {
                PBPerciousTA vo = node.data as PBPerciousTA;
                ConfigDailyTaskVO config = ConfigDailyTaskMgr.Ins.getVO(vo.TaskLibId);
                string taskLibDesc = ConfigColorMgr.Ins.StrFilter(config.taskLibDesc.GetStringByLangID());
                // The template gets progress and loop count, e.g. "{0}/{1}" with count 2 and loop
                // 5 gives "2/5"; the leaf is marked done when count equals loop.
                item.m_titleText.text = string.Format(taskLibDesc, vo.CurrentCount, config.loop).Replace("{", "[").Replace("}", "]");
                if (vo.CurrentCount == config.loop)
                {
                    item.m_ctrl_done.selectedIndex = 1;
                }
                else
                {
                    item.m_ctrl_done.selectedIndex = 0;
                }
            }
            //宠物转职任务，玩家转职任务
            else if (node.data is TaskTransData)
            {
                TaskTransData vo = node.data as TaskTransData;
                item.m_titleText.text = vo.taskName.GetStringByLangID().Replace("{", "[").Replace("}", "]");
                // A trans task is marked done when its Id is in FinishQuestsDic.
                if (TaskModel.Ins.FinishQuestsDic.ContainsKey(vo.Id))
                {
                    item.m_ctrl_done.selectedIndex = 1;
                }
            }
            //使命任务
            else if (node.data is RingTaskData)
            {
                RingTaskData vo = node.data as RingTaskData;
                // Ring leaves use their own name and never show the done mark.
                item.m_titleText.text = vo.GetRealTaskName();
                return;
            }
        }


    }

    /// <summary>
    /// Zeroes the reward lists before UpdateView. The extra list's count is set only for ring tasks
    /// with extra rewards; without this it could keep a count from an earlier ring task while
    /// rewardItemListExtra is cleared.
    /// </summary>
    void onClickNode(EventContext context)
    {

        var node = (context.data as GObject).treeNode;
        mRewardItemList.numItems = 0;
        window.m_cnt_reward.m_list_rewardExtra.numItems = 0;
        window.m_cnt_reward.m_isShowExtra.selectedIndex = 0;
        UpdateView(node.data);
    }

    /// <summary>
    /// Each TaskType cast to int must equal a key created in createNode, or the lookup throws.
    /// </summary>
    void removeAllSubNodes()
    {
        removeSubNodesByTaskType(TaskType.TASK_MAIN);
        removeSubNodesByTaskType(TaskType.TASK_DAILY);
        removeSubNodesByTaskType(TaskType.TASK_BRANCH);
        removeSubNodesByTaskType(TaskType.TASK_PET_TRANS);
        removeSubNodesByTaskType(TaskType.TASK_ROLE_TRANS);
        removeSubNodesByTaskType(TaskType.TASK_RUNRING);
    }

    /// <summary>
    /// Detaches the leaves from the folder and empties the record, so re-adding does not duplicate
    /// them.
    /// </summary>
    void removeSubNodesByTaskType(TaskType taskType)
    {
        int type = (int)taskType;
        foreach (var node in mSubNodesDic[type])
        {
            mTopNodeDic[type].RemoveChild(node);
        }
        mSubNodesDic[type].Clear();
    }

    /// <summary>
    /// Stores the selection, then sets title, description, rewards and buttons by type. Both reward
    /// lists are cleared and the extra part hidden first, so a type that adds no rewards shows
    /// none.
    /// </summary>
    void UpdateView(object taskInfo)
    {
        mTaskData = taskInfo;
        string title = "";
        string desc = "";
        rewardItemList.Clear();
        rewardItemListExtra.Clear();
        window.m_cnt_reward.m_isShowExtra.selectedIndex = 0;
        window.m_btnType.selectedIndex = 0;
        //主线任务和支线任务
        if (taskInfo is ConfigTaskpanelVO)
        {
            window.m_btnType.selectedIndex = 0;
            ConfigTaskpanelVO vo = taskInfo as ConfigTaskpanelVO;
            title = vo.taskName.GetStringByLangID().Replace("{", "[").Replace("}", "]");
            desc = ConfigColorMgr.Ins.StrFilter(vo.processShows.GetStringByLangID());
            ConvertRewardItem(vo);
            mRewardItemList.numItems = rewardItemList.Count;
            // Buttons are enabled only for the task TaskModel has in progress, and IsClickTask can
            // then trigger a single state request; any other panel task gets btnType page 1 and
            // disabled buttons.
            if (TaskModel.Ins.TaskState != null && TaskModel.Ins.TaskState.TaskId == vo.ID)
            {
                UpdateBtnState(true);
                if (TaskModel.Ins.IsClickTask(vo.ID))
                {
                    ProxyMgr.Ins.taskProxy.ReqNpcSigleTaskState(vo.ID);
                }
            }
            else
            {
                window.m_btnType.selectedIndex = 1;
                //处理没有接到任务的
                UpdateBtnState(false);
            }
        }
        //日常任务
        else if (taskInfo is PBPerciousTA)
        {
            PBPerciousTA data1 = taskInfo as PBPerciousTA;
            ConfigDailyTaskVO config = ConfigDailyTaskMgr.Ins.getVO(data1.TaskLibId);
            string taskLibDesc = ConfigColorMgr.Ins.StrFilter(config.taskLibDesc.GetStringByLangID());
            title = string.Format(taskLibDesc, data1.CurrentCount, config.loop).Replace("{", "[").Replace("}", "]");
            // Daily taskTypes 1, 3, 4 and 5 show a target: scene name plus coordinates, e.g.
            // "Town", X 10, Y 20 gives "Town(10,20)"; type 4 also passes data1.Name. Without a map
            // id the raw description is used; other types format count and loop.
            if (config.taskType == 1 || config.taskType == 3 || config.taskType == 4 || config.taskType == 5)
            {
                if (data1.MapId > 0)
                {
                    string sceneName = ConfigSceneMgr.Ins.getVO(data1.MapId).name.GetStringByLangID();
                    string target1 = sceneName + "(" + data1.X.ToString() + "," + data1.Y.ToString() + ")";
                    if (config.taskType == 4)
                    {
                        desc = ConfigColorMgr.Ins.StrFilter(string.Format(config.taskDescription.GetStringByLangID(), target1, data1.Name));
                    }
                    else
                    {
                        desc = ConfigColorMgr.Ins.StrFilter(string.Format(config.taskDescription.GetStringByLangID(), target1));
                    }

                }
                else
                {
                    desc = config.taskDescription.GetStringByLangID();
                }
                window.m_btnType.selectedIndex = 2;

            }
            else
            {
                desc = ConfigColorMgr.Ins.StrFilter(string.Format(config.taskDescription.GetStringByLangID(), data1.CurrentCount, config.loop));
            }
            ConvertRewardItem(config);
            mRewardItemList.numItems = rewardItemList.Count;
            // For daily tasks reset stays disabled while go is re-enabled.
            UpdateBtnState(false);   
            window.m_btn_go.enabled = true;
        }
        //宠物转职任务，玩家转职任务
        else if (taskInfo is TaskTransData)
        {
            TaskTransData data = taskInfo as TaskTransData;
            title = data.taskName.GetStringByLangID().Replace("{", "[").Replace("}", "]");
            // Group description first, replaced by the side-task group description for SideTask
            // entries.
            desc = GetRebornDesc(data.Id);
            if (data.taskTransEnum == TaskTransEnum.SideTask)
            {
                desc = GetSideTaskDesc(data.Id);
            }
            ConvertRewardItem(data);
            mRewardItemList.numItems = rewardItemList.Count;
            UpdateBtnState(false);
            // Both buttons follow IsDoingShowQuest for this Id.
            bool isdoing = TaskModel.Ins.IsDoingShowQuest(data.Id);
            window.m_btn_go.enabled = isdoing;
            window.m_btn_reset.enabled = isdoing;
            window.m_cnt_lllustrate.m_cnt_txtdesc.m_rtxt_content.text = desc;
        }
        //使命任务
        else if (taskInfo is RingTaskData)
        {
            window.m_btnType.selectedIndex = 2;
            RingTaskData data = taskInfo as RingTaskData;
            title = data.GetTaskTitle();
            desc = data.GetRingTaskDesc();
            ConvertRewardItem(data);
            mRewardItemList.numItems = rewardItemList.Count;
            // The extra rewards part is shown only when ConvertRewardItem produced extra entries.
            if (rewardItemListExtra.Count > 0)
            {
                window.m_cnt_reward.m_isShowExtra.selectedIndex = 1;
                window.m_cnt_reward.m_list_rewardExtra.numItems = rewardItemListExtra.Count;
            }
            UpdateBtnState(false);
            // Buttons stay enabled while the current ring step is not over.
            bool isdoing = !data.CurrentTask.Over;
            window.m_btn_go.enabled = isdoing;
            window.m_btn_reset.enabled = isdoing;
        }
        else
        {
            mRewardItemList.numItems = 0;
            window.m_cnt_reward.m_isShowExtra.selectedIndex = 0;
        }

        window.m_txt_title.text = title;
        window.m_cnt_lllustrate.m_cnt_txtdesc.m_rtxt_content.text = desc;
    }

    /// <summary>
    /// A task found in ConfigNewTaskDataMgr gives every description in its group, one per line;
    /// otherwise the pet trans particularDescription; otherwise an empty string.
    /// </summary>
    public string GetRebornDesc(int taskId)
    {
        if (ConfigNewTaskDataMgr.Ins.getVO(taskId) != null)
        {
            var str = new StringBuilder();
            var rebornTask = ConfigNewTaskDataMgr.Ins.GetRebornTaskGroup(ConfigNewTaskDataMgr.Ins.getVO(taskId).group);
            for (int i = 0; i < rebornTask.Count; i++)
            {
                str.AppendLine(ConfigColorMgr.Ins.StrFilter(rebornTask[i].taskDescription.GetStringByLangID()));
            }
            return str.ToString();
        }
        else
        {
            var petTaskData = ConfigTaskPetTransMgr.Ins.getVO(taskId);
            if (petTaskData != null)
            {
                return petTaskData.particularDescription.FormatStringByLangID();
            }
            return "";
        }

    }

    /// <summary>
    /// Same as GetRebornDesc for side tasks, grouped by teamId; an unknown id gives an empty
    /// string.
    /// </summary>
    public string GetSideTaskDesc(int taskId)
    {
        var sideVO = ConfigSideTaskMgr.Ins.getVO(taskId);
        if (sideVO != null)
        {
            var str = new StringBuilder();
            var rebornSideTask = ConfigSideTaskMgr.Ins.GetRebornTaskGroup(sideVO.teamId);
            for (int i = 0; i < rebornSideTask.Count; i++)
            {
                str.AppendLine(ConfigColorMgr.Ins.StrFilter(rebornSideTask[i].taskDescription.GetStringByLangID()));
            }
            return str.ToString();
        }
        else
        {
            return "";
        }
    }

    void UpdateBtnState(bool enabled)
    {
        window.m_btn_go.enabled = enabled;
        window.m_btn_reset.enabled = enabled;
    }

    /// <summary>
    /// Reads reward tables by type. Each entry is [id, count] or [id, count, bind], and bind is
    /// used only when there are exactly three values, e.g. [501, 3] gives id 501, count 3, bind 0.
    /// Only rewardItemList is cleared here; the extra list relies on UpdateView clearing it.
    /// </summary>
    void ConvertRewardItem(object data)
    {
        List<List<int>> items = null;
        List<List<int>> petAward = null;
        List<List<int>> items1 = null;
        rewardItemList.Clear();
        if (data is ConfigTaskpanelVO)
        {
            ConfigTaskpanelVO vo = data as ConfigTaskpanelVO;
            items = vo.itemAward;
            petAward = vo.petAward;
        }
        else if (data is ConfigDailyTaskVO)
        {
            items = (data as ConfigDailyTaskVO).itemAward;
        }
        else if (data is TaskTransData)
        {
            // Trans rewards come from the side-task group reward by teamId, else the group reward,
            // else the pet trans item list.
            var transData = data as TaskTransData;
            if (transData.taskTransEnum == TaskTransEnum.SideTask)
            {
                var sideVO = ConfigSideTaskMgr.Ins.GetRebornGroupReward(transData.teamId);
                if (sideVO != null)
                {
                    items = sideVO.BonusDisplay;
                }
            }
            else if (ConfigNewTaskDataMgr.Ins.getVO(transData.Id) != null)
            {
                var configVO = ConfigNewTaskDataMgr.Ins.GetRebornGroupReward(ConfigNewTaskDataMgr.Ins.getVO(transData.Id).group);
                if (configVO != null)
                {
                    items = configVO.BonusDisplay;
                }
            }
            else
            {
                var configVO = ConfigTaskPetTransMgr.Ins.getVO(transData.Id);
                if (configVO != null)
                {
                    items = configVO.item;
                }
            }
        }
        else if (data is RingTaskData)
        {
            RingTaskData vo = data as RingTaskData;
            if (vo.Config != null)
            {
                items = vo.Config.questItems;
                // Ring extra rewards depend on the current step count.
                items1 = ConfigTaskQuestRewardsMgr.Ins.getAwardList(vo.CurrentTask.CurrentCount);
            }
        }
        if (items != null)
        {
            if (items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    CommonConfigItemData item = new CommonConfigItemData();
                    int itemId = items[i][0];
                    int itemNum = items[i][1];
                    int bindType = items[i].Count == 3 ? items[i][2] : 0;
                    item.Creation(itemId, 0, itemNum, 0, bindType, true, false);
                    rewardItemList.Add(item);
                }
            }

        }
        if (petAward != null)
        {
            if (petAward.Count > 0)
            {
                for (int i = 0; i < petAward.Count; i++)
                {
                    CommonConfigItemData item = new CommonConfigItemData();
                    int petId = petAward[i][0];
                    int petNum = petAward[i][1];
                    int bindType = petAward[i].Count == 3 ? petAward[i][2] : 0;
                    // Pet rewards pass the id as the second Creation argument with 0 first; item
                    // rewards do the reverse.
                    item.Creation(0, petId, petNum, 0, bindType, true, false);
                    rewardItemList.Add(item);
                }
            }

        }
        // These entries go to the extra list, not rewardItemList.
        if (items1 != null)
        {
            if (items1.Count > 0)
            {
                for (int i = 0; i < items1.Count; i++)
                {
                    CommonConfigItemData item = new CommonConfigItemData();
                    int itemId = items1[i][0];
                    int itemNum = items1[i][1];
                    int bindType = items1[i].Count == 3 ? items1[i][2] : 0;
                    item.Creation(itemId, 0, itemNum, 0, bindType, true, false);
                    rewardItemListExtra.Add(item);
                }
            }
        }
    }
}
