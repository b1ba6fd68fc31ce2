/*
 * Drives the main-city side panel, which switches between a task list, a team roster and a
 * tribe-battle view, all bound to the one generated FairyGUI component passed to the constructor.
 * The constructor wires the list renderers, the tab buttons and the slide transition. AddListener
 * and RemoveListener attach and detach the model events that refresh the roster, the tribe lists
 * and the tab choice on map change. UpdateTaskList rebuilds the daily, permanent and
 * finished-daily lists and sets the row count; RenderListTaskItem maps each index onto those lists
 * and the task model in a fixed order, leaving a navigation payload in each row's data or
 * tooltips. A row click hands that payload to DealTask, which opens a window, shows a tip or
 * starts auto-movement, and tab click counters decide when a repeated tab click opens the full
 * task or team window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using Zero;
using GameStone;
using BrinoVex;
using ProtoVO;
using UnityEngine;

namespace ILGame
{
    /// <summary> 任务队伍 </summary>
    public class TaskAndTeamViewNew : UIViewBase
    {
        /// <summary>
        /// Generated component whose lists, buttons and controllers this class wires; every UI
        /// change below goes through it.
        /// </summary>
        private UI_MainCity.UI_ComMainTaskAndTeamNew mRoot;
        /// <summary>
        /// Owning view; used only for its AutoMove in DealTask, and always called through ?. there.
        /// </summary>
        private UIBaseViewMode mParent;

        /// <summary>
        /// Whether the panel is slid in; the arrow button flips it and plays the "show" transition
        /// forward or in reverse. It starts true, matching the forward play in the constructor.
        /// </summary>
        private bool isShow = true;

        #region 任务

        GList mTaskList;    //任务列表
        /// <summary>
        /// Index 0 is the task tab, 1 the team tab and 2 the tribe view that CheckMapId selects on
        /// tribe maps.
        /// </summary>
        Controller mCtrlSelected;   //切换搜寻队伍控制器
        /// <summary>
        /// Rebuilt by UpdateTaskList: configs with show 2 and a daily activity, within the player's
        /// level band, minus any that the server already lists as an active or finished daily.
        /// </summary>
        private List<ConfigDailyTaskVO> permanents = new List<ConfigDailyTaskVO>();     // 永久任务列表
        private List<PBPerciousTA> dailies = new List<PBPerciousTA>();                   // 日常任务列表
        private List<PBPerciousTA> finishedDailies = new List<PBPerciousTA>();           // 已完成日常任务
        /// <summary>
        /// Route built by DealTask for GameSceneMgr.AutoMove; cleared before each use, with the
        /// final target pushed first so it comes out last in ToList.
        /// </summary>
        private Stack<AutoMoveData> dataSave = new Stack<AutoMoveData>();

        /// <summary>
        /// Counts task button clicks since the last team button click; it starts at 1, so the first
        /// click on an already selected task tab opens TaskWindow.
        /// </summary>
        private int btnTaskClickCount;

        #endregion

        #region 队伍

        /// <summary>
        /// Set to 1 when the player has team members and to 0 when not, which shows the join and
        /// create buttons.
        /// </summary>
        Controller mCtrlTeamState;  //切换组队状态
        GList mTeamList;         //组队成员列表 

        /// <summary>
        /// Counterpart of btnTaskClickCount for the team tab: a click while it is already 1 or more
        /// and a team exists opens TeamMemberListWindow. The task button and the tribe player tab
        /// reset it to 0.
        /// </summary>
        private int btnTeamClickCount;

        /// <summary>
        /// Holds the TeamModel member list itself, not a copy, once UpdateTeamInfo runs with TeamId
        /// above 0; TeamMemberItemRender indexes it, so it must be set before m_list_team.numItems
        /// is.
        /// </summary>
        List<PBTeamMember> mMembersList;
        bool mIsInTeam = false;
        /// <summary>
        /// Leader flag cached by UpdateTeamInfo; it selects button state 2 in row rendering and in
        /// row clicks.
        /// </summary>
        bool mIsLeader = false;
        /// <summary>
        /// Raised when a recall arrives and lowered by the decline button or by the 10 second timer
        /// in TeamReCall.
        /// </summary>
        bool mHasReCallInvite = false;

        #endregion

        /// <summary>
        /// The component's "show" transition, played forward to slide the panel in and reversed to
        /// hide it.
        /// </summary>
        private Transition mTrans;
        public TaskAndTeamViewNew(UI_MainCity.UI_ComMainTaskAndTeamNew root, UIBaseViewMode parent)
        {
            
            mMembersList?.Clear();
            mRoot = root;
            mParent = parent;

            // Task rows are drawn by RenderListTaskItem and clicked through ClickTaskListItem; the
            // row count itself is set later by UpdateTaskList.
            mTaskList = mRoot.m_list_task;
            mTaskList.itemRenderer = RenderListTaskItem;
            mTaskList.onClickItem.Add(ClickTaskListItem);
            mCtrlSelected = mRoot.m_ctrl_selected;
            mCtrlTeamState = mRoot.m_ctrl_team_state;

            mRoot.m_btn_task.onClick.Add(OnClickTaskBtn);
            // Task starts at 1 and team at 0, so a first click on the task button opens TaskWindow
            // if the task tab is shown, while the team button needs a second click.
            btnTaskClickCount = 1;
            btnTeamClickCount = 0;
                
            mRoot.m_btn_team.onClick.Add(OnClickTeamBtn);

            mRoot.m_btn_join_team.onClick.Add(OnClickTeamJoinBtn);
            mRoot.m_btn_create_team.onClick.Add(OnClickTeamCreateBtn);
            mRoot.m_list_team.itemRenderer = TeamMemberItemRender;
            mRoot.m_list_team.onClickItem.Add(OnClickTeamListItem);

            // State 3 is the value team code falls back to when the player is out of a team;
            // TeamMemberItemRender leaves the controller alone while it holds 3.
            mRoot.m_ctrl_btns.selectedIndex = 3;


            mTrans = mRoot.GetTransition("show");
            mTrans.Play();

            mCtrlSelected.onChanged.Add(StageChange);

            mRoot.m_cheif_Btn_Ctr.onChanged.Add(ChiefStageChange);

            mRoot.m_chiefPepleInMapList.itemRenderer = MapPeopleRender;
            // Both tribe lists are virtual, so only visible rows are created and their renderers
            // index the cached ack messages directly.
            mRoot.m_chiefPepleInMapList.SetVirtual();

            mRoot.m_chiefRankList.itemRenderer = RankRender;
            mRoot.m_chiefRankList.SetVirtual();

            // The tribe view's team button reuses OnClickTeamBtn, and CheckMapId triggers it by
            // calling onClick.
            mRoot.m_chief_btn_team.onClick.Add(OnClickTeamBtn);
            mRoot.m_chief_btn_mapPeople.onClick.Add(ChiefTabClcik);


            mRoot.m_btn_arrow.onClick.Add(() =>
            {
                isShow = !isShow;
                if (isShow)
                {
                    mTrans.Play();
                }
                else
                {
                    mTrans.PlayReverse();
                }
            });

            // Asks the server for the partner list; its PartnerList_Update event is handled by
            // UpdateTeamInfo once listeners are attached.
            ProxyMgr.Ins.partnerProxy.ReqPartner();
        }

        void ChiefStageChange(EventContext context)
        {
        }

        /// <summary>
        /// When the team tab becomes selected, forces the tribe button controller to index 2, the
        /// same value OnClickTeamBtn sets.
        /// </summary>
        void StageChange(EventContext context)
        {
            if(mCtrlSelected.selectedIndex == 1)
            {
                mRoot.m_cheif_Btn_Ctr.selectedIndex = 2;
            }
        }

        /// <summary>
        /// Team events funnel into UpdateTeamInfo, tribe ack messages into the rank and map-player
        /// lists, and map changes into CheckMapId; each of the ten subscriptions has a matching
        /// removal in RemoveListener.
        /// </summary>
        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamInfo);
            EventDispatcher.AddEventListener(EventID.TEAM_MEMBER_HP_MP_UPDATE, UpdateTeamInfo);
            EventDispatcher.AddEventListener(EventID.TEAM_APPLY, UpdateTeamApply);
            EventDispatcher.AddEventListener(EventID.TEAM_INVITE_LIST, UpdateTeamApply);
            EventDispatcher.AddEventListener(EventID.TEAM_INVITE_JOIN, TeamInviteJoin);
            EventDispatcher.AddEventListener(EventID.TEAM_RECALL, TeamReCall);
            EventDispatcher.AddEventListener(EventID.PartnerList_Update, UpdateTeamInfo);

            EventDispatcher.AddEventListener<AckTribeRoleInfoListInMap>(EventID.ACTIVITY_ROLEEINFOINMAP_UPDATE, UpdateChiefPeopleInMap);
            EventDispatcher.AddEventListener<AckTribePlayerPointRank>(EventID.ACTIVITY_TRIBERANK_UPDATE, UpdateChiefRank);
            EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, CheckMapId);
      }

        /// <summary>
        /// Removes the same ten subscriptions as AddListener before the base class tears down its
        /// own.
        /// </summary>
        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.TEAM_MEMBER_INFO_UPDATE, UpdateTeamInfo);
            EventDispatcher.RemoveEventListener(EventID.TEAM_MEMBER_HP_MP_UPDATE, UpdateTeamInfo);
            EventDispatcher.RemoveEventListener(EventID.TEAM_APPLY, UpdateTeamApply);
            EventDispatcher.RemoveEventListener(EventID.TEAM_INVITE_LIST, UpdateTeamApply);
            EventDispatcher.RemoveEventListener(EventID.TEAM_INVITE_JOIN, TeamInviteJoin);
            EventDispatcher.RemoveEventListener(EventID.TEAM_RECALL, TeamReCall);
            EventDispatcher.RemoveEventListener(EventID.PartnerList_Update, UpdateTeamInfo);

            EventDispatcher.RemoveEventListener<AckTribeRoleInfoListInMap>(EventID.ACTIVITY_ROLEEINFOINMAP_UPDATE, UpdateChiefPeopleInMap);
            EventDispatcher.RemoveEventListener<AckTribePlayerPointRank>(EventID.ACTIVITY_TRIBERANK_UPDATE, UpdateChiefRank);
            EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, CheckMapId);

            base.RemoveListener();
        }

        #region 标签按钮 

        /// <summary>
        /// Tab to restore when leaving a tribe map: 0 after a task button click, 1 after a team
        /// button click, including the simulated click in CheckMapId.
        /// </summary>
        private int mapChangeSelectIndex;

        /// <summary> 点击组队按钮 </summary>
        void OnClickTeamBtn()
        {
            // Resets the task counter so the next task click only switches tabs, and records the
            // team tab for CheckMapId.
            btnTaskClickCount = 0;
            mapChangeSelectIndex = 1;
            Log.Zero2("点击了组队按钮");

            mRoot.m_cheif_Btn_Ctr.selectedIndex = 2;
            // With members present the roster is shown and refreshed; otherwise the join/create
            // state is shown and the button controller falls back to 3.
            if(TeamModel.Ins.MemberList.Count > 0)
            {
                mCtrlTeamState.selectedIndex = 1;
                UpdateTeamInfo();
            }
            else
            {
                mCtrlTeamState.selectedIndex = 0;
                mRoot.m_ctrl_btns.selectedIndex = 3;
            }

            // Opens the full member window only on a repeat click: the counter is still 0 on the
            // first click after switching, so only the second and later clicks reach it.
            if(mCtrlTeamState.selectedIndex == 1 && btnTeamClickCount > 0)
            {
                WindowManager.Instance.Open<TeamMemberListWindow>();
            }
            btnTeamClickCount++;
        }



        /// <summary> 点击任务按钮 </summary>
        void OnClickTaskBtn()
        {
            // Mirrors OnClickTeamBtn: a click opens TaskWindow only when the task tab is already
            // selected and the counter was not reset, and a following team member gets tip 520323
            // instead.
            btnTeamClickCount = 0;
            mapChangeSelectIndex = 0;
            Log.Zero2("点击了任务按钮");

            if (mCtrlSelected.selectedIndex == 0 && btnTaskClickCount > 0)
            {
                if(TeamModel.Ins.IsMemberAndFollow())
                {
                    TipsMgr.Ins.ShowLanguageTips(520323);
                    return;
                }
                else
                {
                    WindowManager.Instance.Open<TaskWindow>();
                }
            }
            btnTaskClickCount++;
        }
        #endregion

        #region 任务

        /// <summary> 更新任务列表 </summary>
        public void UpdateTaskList()
        {
            // The row count is the sum of main tasks in TaskDic, doing quests, permanents,
            // dailies, finished dailies and one slot for an unfinished ring task, matching the
            // index ranges RenderListTaskItem walks.
            var questCount = TaskModel.Ins.TaskDic.Count;
            questCount += TaskModel.Ins.DoingShowQuestsList.Count;

            //  永久任务
            permanents.Clear();
            // All three lists are rebuilt from scratch on each call, so a task that is no longer
            // listed disappears on the next update.
            dailies.Clear();
            finishedDailies.Clear();
            var permanentsDict = ConfigDailyTaskMgr.Ins.AllDailyTask;
            int playerLevel = PlayerModel.Ins.PlayerData.Level;
            // A permanent entry needs show 2 and a daily activity id; a taskLevel with fewer than
            // two values means no level limit, otherwise the level must lie within both bounds,
            // e.g. [30, 50] admits levels 30 through 50.
            foreach (var quest in permanentsDict.Values)
            {
                if (quest.show == 2 && quest.activitiesDaily > 0)
                { 
                    if(quest.taskLevel.Count<2)
                    {
                        permanents.Add(quest);
                    } else if(playerLevel >= quest.taskLevel[0] && playerLevel<=quest.taskLevel[1])
                    {
                        permanents.Add(quest);
                    }
                }    
            }

            // Each daily the server lists replaces its permanent entry: while it has tries left
            // (not Over and ChallengeNum below the activity's maxCount) it becomes an active row,
            // and once ChallengeNum reaches maxCount a finished row. An Over task still below
            // maxCount goes to neither list and keeps its permanent entry. Dailies whose config
            // show is not 2 are always listed as active.
            foreach (var gain in TaskModel.Ins.DayTasks)
            {
                int i = permanents.FindIndex(x => x.id == gain.TaskLibId);
                var taskVo = ConfigDailyTaskMgr.Ins.getVO(gain.TaskLibId);
                //是否是固定开启的日常任务
                if (taskVo.show == 2)
                {
                    ConfigActivitiesDailyVO config = ConfigActivitiesDailyMgr.Ins.getVO(taskVo.activitiesDaily);
                    //判断是否的领取
                    if (!gain.Over && gain.ChallengeNum < config.maxCount) //领取任务
                    {
                        if (i >= 0)
                        {
                            permanents.RemoveAt(i);      //替换递交
                        }
                        dailies.Add(gain);
                    }
                    else if (gain.ChallengeNum >= config.maxCount)
                    {
                        if (i >= 0)
                        {
                            permanents.RemoveAt(i);      //替换完成
                        }
                        finishedDailies.Add(gain);
                    }
                }
                else //不是固定开启，显示大类的
                {
                    dailies.Add(gain);
                }
            }

            // Finished dailies are shown only when no permanent or active daily row exists, and
            // then only the first of them, so this section yields at most one row.
            if (permanents.Count > 0 || dailies.Count > 0)
            {
                finishedDailies.Clear();
            }

            //处理完成的日常有多个的情况
            if (finishedDailies.Count > 1)
            {
                var _d = finishedDailies[0];
                finishedDailies.Clear();
                finishedDailies.Add(_d);
            }

            // 次数
            questCount += permanents.Count;
            questCount += dailies.Count;
            questCount += finishedDailies.Count;
            // The ring task adds one row only when it exists and its current task is not Over;
            // RenderListTaskItem places it after every other section.
            questCount += HotSingleton<TaskModel>.Ins.CurrentRingTask == null ? 0 : (HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.Over ? 0 : 1);
            mTaskList.numItems = questCount;
            // Forces the list to lay out its new children so their heights can be read below.
            mTaskList.EnsureBoundsCorrect();
            //优化任务列别的滚动显示
            var isOver4 = false;
            if(questCount != 0)
            {
                // Measures at most as many rows as exist. The list is capped at 258 once the
                // summed heights plus 2 per earlier row exceed 258; rows of 70 give 214 at the
                // third and 286 at the fourth, so four such rows cap it, while fewer let
                // ResizeToFit shrink it.
                int showItemCount = Math.Min(questCount, mTaskList.numChildren);
                float addHeight = 0;
                for(int i =0;i< showItemCount; i++)
                {
                    addHeight += mTaskList.GetChildAt(i).height;
                    if(addHeight + i*2 > 258f)
                    {
                        isOver4 = true;
                        break;
                    }
                }
            }
            if (isOver4)
            {
                mTaskList.size = new Vector2(mTaskList.width,258);
            }
            else
            {
                mTaskList.ResizeToFit();
            }
        }


        /// <summary>
        /// Maps a flat index onto sections in this order: main tasks in TaskDic, active dailies,
        /// permanents, doing quests, finished dailies, then the ring task. Each section subtracts
        /// the earlier counts to get its local index. The payload left in item.data, or in
        /// item.tooltips for main tasks, is what DealTask later acts on.
        /// </summary>
        private void RenderListTaskItem(int index, GObject obj)
        {
            var item = obj as UI_MainCity.UI_TaskItem;
            var mTaskTitle = item.m_txt_title;
            var mTaskDesc = item.m_txt_content;
            // Clears the payload first so a reused item never keeps data from an earlier row; the
            // early returns below then leave it empty.
            item.tooltips = null;
            item.data = null;
            var questCount = TaskModel.Ins.TaskDic.Count;
            if (index < questCount)
            {
                // A nonzero event id means the main task has a step in progress; the id is kept in
                // tooltips because main rows carry no data object.
                int eventId = TaskModel.Ins.TaskDic[index].GoingEvnetId;
                if (eventId != 0)
                {
                    ConfigTaskVO vo = ConfigTaskMgr.Ins.getVO(eventId);
                    if (vo == null)
                    {
                        return;
                    }
                    item.tooltips = eventId.ToString();
                    var tpvo = ConfigTaskpanelMgr.Ins.getVO(TaskModel.Ins.TaskDic[index].TaskId);
                    mTaskTitle.text = ConfigColorMgr.Ins.StrFilter(tpvo.mainViewtaskName.FormatStringByLangID());
                    string desc = ConfigColorMgr.Ins.StrFilter(vo.eventChat.FormatStringByLangID());
                    // Appends red progress capped at the target: Schedule 7 with frequency 5 shows
                    // (5/5).
                    if (vo.frequency > 0)
                    {
                        desc = string.Format("{0} [color=#ff0202]({1}/{2})[/color]", desc, Mathf.Min(TaskModel.Ins.TaskDic[index].Schedule, vo.frequency), vo.frequency);
                    }
                    mTaskDesc.text = desc;
                }
                else
                {
                    var taskPanelvo = ConfigTaskpanelMgr.Ins.getVO(TaskModel.Ins.TaskDic[index].TaskId);
                    if (taskPanelvo != null)
                    {
                        mTaskTitle.text = ConfigColorMgr.Ins.StrFilter(taskPanelvo.mainViewtaskName.FormatStringByLangID());
                        // With no event the row shows the panel task name followed by language
                        // string 520436.
                        mTaskDesc.text = taskPanelvo.taskName.FormatStringByLangID() + 520436.GetStringByLangID();
                    }
                    else
                    {
                        Log.ZeroError("任务中断，主线任务列表没下发，显示错误，获取不到当前任务数据");
                    }
                }

                // Turns braces in config text into square brackets, the markup the title field
                // renders.
                mTaskTitle.text = mTaskTitle.text.Replace("{", "[").Replace("}", "]");
                return;
            }

            // 日常任务
            int dayCount = dailies.Count;
            // Active daily rows start right after the main tasks; with 3 main tasks, index 4 reads
            // dailies[1].
            if (index < dayCount + questCount)
            {
                var idx = index - questCount;
                var data = dailies[idx];
                var vo = data != null ? ConfigDailyTaskMgr.Ins.getVO(data.TaskLibId) : null;
                if (vo == null)
                {
                    Log.ZeroError("日常任务数据有误");
                    return;
                }
                string taskName = ConfigColorMgr.Ins.StrFilter(vo.taskName.GetStringByLangID());
                // The title template is formatted with the current count and the loop length as
                // arguments 0 and 1.
                mTaskTitle.text = string.Format(taskName, data.CurrentCount, vo.loop).Replace("{", "[").Replace("}", "]");

                // For the location types 1, 3, 4 and 5 with a map set, the description receives
                // "mapName(x,y)", and type 4 also the target name; without a map the raw
                // description is shown.
                if (vo.taskType == 1 || vo.taskType == 3 || vo.taskType == 4 || vo.taskType == 5) // 1打怪  3采集，、4寻找npc
                {
                    if (data.MapId > 0)
                    {
                        string mapName = ConfigSceneMgr.Ins.getVO(data.MapId).name.GetStringByLangID();
                        if (vo.taskType == 4)
                            mTaskDesc.text = ConfigColorMgr.Ins.StrFilter(string.Format(vo.taskDescription.GetStringByLangID(), mapName + "(" + data.X + "," + data.Y + ")", data.Name));
                        else
                            mTaskDesc.text = ConfigColorMgr.Ins.StrFilter(string.Format(vo.taskDescription.GetStringByLangID(), mapName + "(" + data.X + "," + data.Y + ")"));
                    }
                    else
                    {
                        mTaskDesc.text = vo.taskDescription.GetStringByLangID();
                    }
                }
                else
                {
                    mTaskDesc.text = ConfigColorMgr.Ins.StrFilter(string.Format(vo.taskDescription.GetStringByLangID(), data.CurrentCount, vo.loop));
                }
                // Only map and position are filled, leaving taskId 0, so a click goes through
                // DealTask's QuestItemData branch with these coordinates.
                var infoData = new QuestItemData();
                infoData.mapId = data.MapId;
                infoData.x = data.X;
                infoData.y = data.Y;
                item.data = infoData;
                return;
            }

            // 永久(邀请)
            int permCount = permanents.Count;
            if (index < permCount + dayCount + questCount)
            {
                // Stores the config itself, so DealTask walks to its guide NPC.
                var vo = permanents[index - dayCount - questCount];
                mTaskTitle.text = (ConfigColorMgr.Ins.StrFilter(vo.guideTitle.GetStringByLangID()));
                mTaskDesc.text = (ConfigColorMgr.Ins.StrFilter(vo.guideDesc.GetStringByLangID()));
                item.data = vo;
                return;
            }

            // 转生--任务
            int doingTaskCount = HotSingleton<TaskModel>.Ins.DoingShowQuestsList.Count;
            // Doing quests: the title comes from the task data, and a kill condition, if any,
            // fills the description's first two slots with current and maximum count.
            if (index < doingTaskCount + permCount + dayCount + questCount)
            {
                var questIndex = index - permCount - dayCount - questCount;
                var resultData = HotSingleton<TaskModel>.Ins.DoingShowQuestsList[questIndex];
                if (resultData == null)
                {
                    Log.Zero1("PBDoingTask没有任务questIndex为： " + questIndex + "的转生任务");
                    return;
                }
                int taskID = resultData.TaskId;

                TaskTransData data = TaskModel.Ins.GetTaskDataByID(taskID);
                if (data == null)
                {
                    Log.Zero1("没有任务id为： " + taskID + "的转生任务");
                    return;
                }
                mTaskTitle.text = (ConfigColorMgr.Ins.StrFilter(data.taskName.GetStringByLangID()));
                mTaskTitle.text = mTaskTitle.text.Replace("{", "[").Replace("}", "]");

                TaskConditionParam task = TaskModel.Ins.GetKillMonsterTaskCond(resultData.TaskConditions);
                string taskDis = ConfigColorMgr.Ins.StrFilter(data.taskDescription.GetStringByLangID());
                if (task == null)
                {
                    mTaskDesc.text = (taskDis);
                }
                else
                {
                    mTaskDesc.text = (String.Format(taskDis, task.CurNum, task.MaxNum));
                }

                // 显示任务（位置或者npc）
                if (data.npcId > 0)
                {
                    // An NPC target uses the NPC's floor and born center; taskfirstfinding is
                    // copied only when non-empty, which makes DealTask route through it.
                    ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(data.npcId);
                    if (npcVO != null)
                    {
                        var infoData = new QuestItemData();

                        infoData.mapId = npcVO.floorid;
                        infoData.x = npcVO.borncenter[0];
                        infoData.y = npcVO.borncenter[1];
                        if(data.taskfirstfinding!=null && data.taskfirstfinding.Count>0)
                        {
                            infoData.taskfirstfinding = data.taskfirstfinding;
                        }
                        item.data = infoData;
                        infoData.npcId = npcVO.id;
                    }
                    else
                    {
                        Log.Zero1("转生任务配置的npcid：" + data.npcId + "不存在");
                    }
                }
                else //任务列表里面的任务
                {
                    // Without an NPC, the server position from AutoPos is used; a MapId of 0 or
                    // below falls back to the guide config's wayfinding triple (map, x, y) or its
                    // task NPC, and may leave all coordinates at 0.
                    var serverPbData = TaskModel.Ins.AutoPos(taskID);

                    if (serverPbData == null)
                    {
                        Log.Zero1("该任务不在任务列表中");
                        return;
                    }

                    var infoData = new QuestItemData();
                    if (serverPbData.MapId <= 0) // 读取配置
                    {
                        var vo = ConfigGuideTaskMgr.Ins.getVO(taskID);
                        if (vo != null)
                        {
                            if (vo.wayfinding.Count >= 3)
                            {
                                infoData.mapId = vo.wayfinding[0];
                                infoData.x = vo.wayfinding[1];
                                infoData.y = vo.wayfinding[2];
                            }
                            else if (vo.taskNpcID > 0)
                            {
                                ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(vo.taskNpcID);
                                if (npcVO != null)
                                {
                                    infoData.mapId = npcVO.floorid;
                                    infoData.x = npcVO.borncenter[0];
                                    infoData.y = npcVO.borncenter[1];
                                }
                            }
                        }
                    }
                    else
                    {
                        infoData.mapId = serverPbData.MapId;
                        infoData.x = serverPbData.X;
                        infoData.y = serverPbData.Y;
                    }
                    item.data = infoData;
                }

                // A row left without data gets no completion info; a click on it does nothing in
                // DealTask because its tooltips is empty too.
                if (item.data == null)
                {
                    return;
                }

                QuestItemData resultTaskData = item.data as QuestItemData;
                // These three fields let ClickTaskListItem hand in an automatic, completable task
                // with ReqTaskEnd instead of moving.
                resultTaskData.canFinish = resultData.CanFinish;
                resultTaskData.automatic = data.automatic;
                resultTaskData.taskId = taskID;
                return;
            }

            // 已完成的日常
            int finishDayCount = finishedDailies.Count;
            // Finished daily rows keep the server record as data, which DealTask answers with tip
            // 480191.
            if (index < finishDayCount + doingTaskCount + permCount + dayCount + questCount)
            {
                var vo = finishedDailies[index - doingTaskCount - questCount - permCount - dayCount];
                var taskLib = ConfigDailyTaskMgr.Ins.getVO(vo.TaskLibId);
                mTaskTitle.text = (ConfigColorMgr.Ins.StrFilter(taskLib.dayOverTitle.GetStringByLangID()));
                mTaskDesc.text = (ConfigColorMgr.Ins.StrFilter(taskLib.dayOverDesc.GetStringByLangID()));
                item.data = vo;
                return;
            }

            // 环任务
            if (index < finishDayCount + doingTaskCount + permCount + dayCount + questCount + 1)
            {
                // The ring slot is the single index right after the finished dailies. Its title
                // adds the ring number, and when HasNumTarget holds, progress shows item count
                // against DelItem[0][1] for collection rings (finishFront 5) or challenge count
                // against frequency otherwise.
                var ringData = HotSingleton<TaskModel>.Ins.CurrentRingTask;
                var config = ringData.Config;

                mTaskTitle.text = string.Format("{0}(第{1}环)", ringData.GetTaskTitle(), ringData.CurrentTask.CurrentCount);
                string desc = ringData.GetRingTaskDesc();
                if (ringData.Config.finishFront == 5) //物品收集任务
                {
                    desc = ringData.HasNumTarget ? string.Format("{0} ({1}/{2})", desc, ringData.CurrentTask.ItemNum, ringData.Config.DelItem[0][1]) : desc;
                }
                else//杀怪任务
                {
                    desc = ringData.HasNumTarget ? string.Format("{0} ({1}/{2})", desc, ringData.CurrentTask.ChallengeNum, ringData.Config.frequency) : desc;
                }
                mTaskDesc.text = desc;
                item.data = ringData;

                return;
            }

            // 主线任务
            var i = index - dayCount - doingTaskCount;
            var eventId2 = TaskModel.Ins.TaskDic[i].GoingEvnetId;
            var value = TaskModel.Ins.TaskDic[index];


            if (eventId2 != 0)
            {
                ConfigTaskVO vo = ConfigTaskMgr.Ins.getVO(eventId2);
                if (vo == null)
                {
                    return;
                }
                item.tooltips = eventId2.ToString();
                var tpvo = ConfigTaskpanelMgr.Ins.getVO(value.TaskId);

                mTaskTitle.text = ConfigColorMgr.Ins.StrFilter(tpvo.mainViewtaskName.FormatStringByLangID());
                string desc = ConfigColorMgr.Ins.StrFilter(vo.eventChat.FormatStringByLangID());
                if (vo.frequency > 0)
                {
                    desc = string.Format("{0} [color=#ff0202]({1}/{2})[/color]", desc, Mathf.Min(value.Schedule, vo.frequency), vo.frequency);
                }
                mTaskDesc.text = desc;
            }
            else
            {
                var taskPanelvo = ConfigTaskpanelMgr.Ins.getVO(value.TaskId);
                mTaskTitle.text = ConfigColorMgr.Ins.StrFilter(taskPanelvo.mainViewtaskName.FormatStringByLangID());
                mTaskDesc.text = taskPanelvo.taskName.FormatStringByLangID() + 520436.GetStringByLangID();
            } 

            mTaskTitle.text = mTaskTitle.text.Replace("{", "[").Replace("}", "]");
        }

        /// <summary>
        /// Acts on a row's payload by type: QuestItemData opens the configured window or
        /// auto-moves, a daily config walks to its guide NPC, a server daily record or a finished
        /// ring shows tip 480191, and an unfinished ring task auto-moves along a built route. Rows
        /// without data fall back to the main-task event id kept in tooltips.
        /// </summary>
        private void DealTask(UI_MainCity.UI_TaskItem item)
        {
            if (item.data != null)
            {
                if (item.data is QuestItemData) //任务列表里面的任务
                {
                    QuestItemData task = item.data as QuestItemData;
                    TaskTransData vo = TaskModel.Ins.GetTaskDataByID(task.taskId);
                    // A task's OpenWindows id takes priority over any movement.
                    if (vo != null && vo.OpenWindows != 0)
                    {
                        WindowManager.Instance.OpenWindowById(vo.OpenWindows);
                        return;
                    }
                    // Movement prefers the task data's own wayfinding triple, then the row's
                    // coordinates with taskfirstfinding through GameSceneMgr, and only then the
                    // parent view's AutoMove.
                    if (vo != null && vo.wayfinding != null && vo.wayfinding.Count == 3)
                    {
                        HotSingleton<GameSceneMgr>.Ins.AutoMove(vo.wayfinding[0], vo.wayfinding[1], vo.wayfinding[2]);//去任务相应npc位置
                    }
                    else
                    {
                        if (task.taskfirstfinding != null)
                        {
                            HotSingleton<GameSceneMgr>.Ins.AutoMove(task.mapId, task.x, task.y, task.taskfirstfinding);
                        }
                        else
                        {
                            mParent?.AutoMove(task.mapId, task.x, task.y);
                        }
                    }

                    Log.Zero2($"转生任务id={task.taskId};跳转的地图map={task.mapId},x,y=({task.x},{task.y})");

                    if (GameStone.PathUtils.IsEditor)
                    {
                        Log.ZeroError("转生任务上-npcType类型={0},floorid={1},id={2},x={3},y={4}", 0, task.mapId, task.npcId, task.x, task.y);
                    }

                }
                else if (item.data is ConfigDailyTaskVO) //永久任务
                {
                    var vo = item.data as ConfigDailyTaskVO;
                    int npc = vo.guideNpc;
                    ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(npc);
                    if (npcVO != null) // 存储map
                    {
                        mParent?.AutoMove(npcVO.floorid, npcVO.borncenter[0], npcVO.borncenter[1]);
                    }
                }
                else if (item.data is PBPerciousTA) //日常任务
                {
                    TipsMgr.Ins.ShowLanguageTips(480191);
                }
                else if (item.data is RingTaskData) //环任务
                {
                    RingTaskData ringTaskData = item.data as RingTaskData;
                    if (ringTaskData.CurrentTask.Over)
                    {
                        TipsMgr.Ins.ShowLanguageTips(480191);
                        return;
                    }
                    int mapId = 0;
                    int x = 0;
                    int y = 0;
                    ConfigTaskLibraryVO configTaskLibraryVO = ringTaskData.Config;
                    if (configTaskLibraryVO.wayfinding != null && configTaskLibraryVO.wayfinding.Count == 3)
                    {
                        mapId = configTaskLibraryVO.wayfinding[0];
                        x = configTaskLibraryVO.wayfinding[1];
                        y = configTaskLibraryVO.wayfinding[2];
                    }
                    else
                    {
                        // Without a wayfinding triple the target is the battle NPC when set, else
                        // the task NPC; if that NPC has no config the target stays map 0 at (0,0).
                        int npcId = configTaskLibraryVO.battleNPCID > 0 ? configTaskLibraryVO.battleNPCID : configTaskLibraryVO.taskNpcID;
                        ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(npcId);
                        if (npcVO != null)
                        {
                            mapId = npcVO.floorid;
                            x = npcVO.borncenter[0];
                            y = npcVO.borncenter[1];
                        }
                    }
                    dataSave.Clear();
                    dataSave.Push(new AutoMoveData(mapId, x, y));
                    // The ring route is a single point; taskfinding is passed only when the player
                    // is on another map.
                    if (HotSingleton<GameSceneMgr>.Ins.SceneId != mapId && configTaskLibraryVO.taskfinding != null && configTaskLibraryVO.taskfinding.Count>0)
                    {
                        HotSingleton<GameSceneMgr>.Ins.AutoMove(dataSave.ToList(),configTaskLibraryVO.taskfinding);
                        return;
                    }
                    HotSingleton<GameSceneMgr>.Ins.AutoMove(dataSave.ToList(),null);
                }
            }
            else
            {
                // No data and no event id means there is nothing to navigate to.
                if (string.IsNullOrEmpty(item.tooltips))
                {
                    return;
                }

                var index = 0;
                // The tooltips text is the event id written by RenderListTaskItem for main-task
                // rows.
                int.TryParse(item.tooltips, out index);
                ConfigTaskVO vo = ConfigTaskMgr.Ins.getVO(index);
                if (vo != null) // 存储map
                {
                    int npcFloorId = 0;
                    int x = 0;
                    int y = 0;
                    if (vo.wayfinding != null && vo.wayfinding.Count == 3)
                    {
                        npcFloorId = vo.wayfinding[0];
                        x = vo.wayfinding[1];
                        y = vo.wayfinding[2];
                    }
                    else
                    {
                        int npc = vo.taskNpcID;//通过taskNpcID填写NPC
                        ConfigNpcVO npcVO = ConfigNpcMgr.Ins.getVO(npc);
                        if (npcVO != null)
                        {
                            Log.Zero2($"主线任务id={index};taskNpcID={npcVO.id};跳转的地图map={npcVO.floorid},x,y=({npcVO.borncenter[0]},{npcVO.borncenter[1]})");
                            if (GameStone.PathUtils.IsEditor)
                            {
                                Log.ZeroError("任务上-npcType类型={0},floorid={1},id={2},x={3},y={4}", 0, npcVO.floorid, npcVO.id, npcVO.borncenter[0], npcVO.borncenter[1]);
                            }
                            npcFloorId = npcVO.floorid;
                            x = npcVO.borncenter[0];
                            y = npcVO.borncenter[1];
                        }
                    }
                    Log.Zero2($"主线任务id={index};;跳转的地图map={npcFloorId},x,y=({x},{y})");

                    // Stops when no map was found, e.g. when the task NPC has no config.
                    if (npcFloorId <= 0) return;
                    dataSave.Clear();
                    var pos = new Vector2(HotSingleton<GameSceneMgr>.Ins.CurPosX, HotSingleton<GameSceneMgr>.Ins.CurPosY);
                    // Target first, then waypoints pushed from the last taskfinding entry
                    // backwards, stopping after the one on the current map. With taskfinding maps
                    // A, B, C and the player on B, the stack holds B, C, target, which ToList
                    // returns in that order, so the route starts on the current map. If no entry
                    // matches, all are pushed.
                    dataSave.Push(new AutoMoveData(npcFloorId, x, y));
                    if (HotSingleton<GameSceneMgr>.Ins.SceneId != npcFloorId && vo.taskfinding!=null && vo.taskfinding.Count>0)
                    {
                        for (int i = vo.taskfinding.Count - 1; i >= 0; i--)
                        {
                            dataSave.Push(new AutoMoveData(vo.taskfinding[i][0], vo.taskfinding[i][1], vo.taskfinding[i][2]));
                            if (dataSave.Peek().MapId == HotSingleton<GameSceneMgr>.Ins.SceneId)
                            {
                                break;
                            }
                        }
                    }
                    // taskfirstfinding is passed only when changing maps; on the same map the
                    // route alone is used.
                    if (HotSingleton<GameSceneMgr>.Ins.SceneId != npcFloorId && vo.taskfirstfinding!=null && vo.taskfirstfinding.Count>0)
                    {
                        HotSingleton<GameSceneMgr>.Ins.AutoMove(dataSave.ToList(), vo.taskfirstfinding);
                        return;
                    }
                    HotSingleton<GameSceneMgr>.Ins.AutoMove(dataSave.ToList(), null);
                }
            }
        }

        //点击任务列表item
        private void ClickTaskListItem(EventContext context)
        {
            // Refuses clicks during battle (tip 520438) and for a following non-leader team member
            // (tip 520323) before any payload is read.
            UI_MainCity.UI_TaskItem item = context.data as UI_MainCity.UI_TaskItem;
            if (SettingModel.Ins.returnIsBattle())
            {
                TipsMgr.Ins.ShowTips(520438.GetStringByLangID(), TipsViewType.WordTips);
                return;
            }
            if (TeamModel.Ins.GetInTeamState() && !TeamModel.Ins.IsLeader() && TeamModel.Ins.IsFollow)
            {
                TipsMgr.Ins.ShowLanguageTips(520323);
                return;
            }

            // A completable task with automatic 1 is handed in with ReqTaskEnd instead of
            // navigating.
            if (item.data != null && item.data is QuestItemData)
            {
                QuestItemData itemData = item.data as QuestItemData;
                if (itemData.canFinish) //是否在完成任务状态
                {
                    if (itemData.automatic == 1)
                    {
                        ProxyMgr.Ins.taskProxy.ReqTaskEnd(itemData.taskId);
                        return;
                    }
                }
            }

            // When AdventureModel.IsOneTranscript() holds, a confirm window with text 520536 runs
            // DealTask only on accept; the lambda keeps the clicked item.
            if (AdventureModel.Ins.IsOneTranscript())
            {
                WindowManager.Instance.Open<NoticeConfirmWindow>(new NoticeConfirmTypeData(0, 520536.GetStringByLangID(), () =>
                {
                    DealTask(item);
                }));
            }
            else
            {
                DealTask(item);
            }
        }

        /// <summary>
        /// Navigation payload built by RenderListTaskItem: target map and coordinates, an optional
        /// first-leg route, and the completion data ClickTaskListItem checks. Daily rows fill only
        /// map and position.
        /// </summary>
        public class QuestItemData
        {
            public int mapId;
            public int x;
            public int y;
            public bool canFinish;
            public int taskId;
            public int automatic;
            public int npcId;
            public List<List<int>> taskfirstfinding;
        }
        #endregion

        #region 队伍

        private void OnClickTeamJoinBtn()
        {
            WindowManager.Instance.Open<TeamListWindow>();
        }

        private void OnClickTeamCreateBtn()
        {
            ProxyMgr.Ins.teamProxy.ReqTeamCreate();
        }

        #region 队伍

        /// <summary>
        /// Reads mMembersList[index], so it relies on UpdateTeamInfo having set the list before
        /// numItems. Players show HP, MP, head and coloured name and level with a state of 2
        /// offline, 1 online but neither following nor leading, 0 otherwise; partners take their
        /// name from PartnerModel and always state 0.
        /// </summary>
        private void TeamMemberItemRender(int index, GObject itemObj)
        {
            var teamMember = mMembersList[index];
            var item = itemObj as UI_MainCity.UI_ComTeamItem;
            item.m_bar_hp.value = teamMember.Hp;
            item.m_bar_hp.max = teamMember.MaxHp;
            item.m_bar_mp.value = teamMember.Mp;
            item.m_bar_mp.max = teamMember.MaxMp;
            item.m_img_leader.visible = teamMember.Leader;
            item.m_equipSign.url = FGUIUtils.GetEquipSignUrl(teamMember.WeaponType);
            if (teamMember.MemberType != (int)TeamMemberType.Partner)
            {
                var playerInfo = teamMember.PlayerSimpleInfo;
                HeadButton headButton = new HeadButton(item.m_btn_head, playerInfo);
                item.m_btn_head.data = playerInfo;
                item.m_btn_head.onClick.Add(OnRoleInfoBtnClick);
                item.m_txt_name.text = FGUIUtils.GetColorNameStr(playerInfo.RoleName, playerInfo.Transmigration);
                item.m_txt_level.text = FGUIUtils.GetColorLevelStr(playerInfo.Level, playerInfo.Transmigration);
                if (!playerInfo.Online)
                {
                    item.m_ctrl_teamState.selectedIndex = 2;
                }
                else if (!teamMember.Follow && !teamMember.Leader && teamMember.MemberType != (int)TeamMemberType.Partner)
                {
                    item.m_ctrl_teamState.selectedIndex = 1;
                }
                else
                {
                    item.m_ctrl_teamState.selectedIndex = 0;
                }
            }
            else
            {
                HeadButton headButton = new HeadButton(item.m_btn_head, teamMember.ConfigId);
                var target = TeamModel.Ins.GetLeader();
                Partner partner = PartnerModel.Ins.GetPartner(teamMember.ConfigId);
                item.m_txt_name.text = partner.Name;
                item.m_txt_level.text = FGUIUtils.GetColorLevelStr(teamMember.Lv, teamMember.ReLv);
                item.m_ctrl_teamState.selectedIndex = 0;
            }

            // The row's own button state is fixed at 3; the panel-wide controller is left alone
            // while it holds 3, otherwise set to 2 for the leader or 0/1 by follow state.
            item.m_ctrl_btns.selectedIndex = 3;
            if (mRoot.m_ctrl_btns.selectedIndex == 3)
            {
                return;
            }
            if (mIsLeader)
            {
                mRoot.m_ctrl_btns.selectedIndex = 2;
            }
            else
            {
                mRoot.m_ctrl_btns.selectedIndex = TeamModel.Ins.IsFollowState() ? 0 : 1;
            }
        }

        /// <summary>
        /// Refreshes the roster only while TeamId is above 0; the state controller then follows
        /// GetInTeamState, and being out of a team resets the button controller to 3.
        /// </summary>
        public void UpdateTeamInfo()
        {
            if (TeamModel.Ins.TeamId > 0)
            {
                mMembersList = TeamModel.Ins.MemberList;
                mIsInTeam = TeamModel.Ins.TeamId > 0;
                mIsLeader = TeamModel.Ins.IsLeader();
                mRoot.m_list_team.numItems = mMembersList.Count;
            }
            mRoot.m_ctrl_team_state.selectedIndex = TeamModel.Ins.GetInTeamState() ? 1 : 0;
            if(mRoot.m_ctrl_team_state.selectedIndex == 0)
            {
                mRoot.m_ctrl_btns.selectedIndex = 3;
            }
            TeamModel.Ins.GetInTeamState();
        }

        /// <summary>
        /// Picks the panel's button state from the cached leader flag and follow state, then binds
        /// the two action buttons to act on that state.
        /// </summary>
        private void OnClickTeamListItem(EventContext context)
        {
            if (!TeamModel.Ins.GetInTeamState())
            {
                mRoot.m_ctrl_btns.selectedIndex = 3;
            }
            if (mIsLeader)
            {
                mRoot.m_ctrl_btns.selectedIndex = 2;
            }
            else
            {
                mRoot.m_ctrl_btns.selectedIndex = TeamModel.Ins.IsFollowState() ? 0 : 1;
            }

            // The handlers are set on every list click, replacing any earlier ones on the same
            // buttons.
            mRoot.m_btn_back_team.onClick.Set(() =>
            {
                // State 0 stops following (blocked with tip 73027 during a dungeon vote), 1 starts
                // following and 2 recalls members; any other state does nothing.
                switch (mRoot.m_ctrl_btns.selectedIndex)
                {
                    case 0:
                        {
                            if (DungeonModel.Ins.voteState)
                            {
                                TipsMgr.Ins.ShowLanguageTips(73027);
                                break;
                            }
                            else
                            {
                                ProxyMgr.Ins.teamProxy.ReqTeamFollow(false);
                                break;
                            }
                        }
                    case 1:
                        {
                            ProxyMgr.Ins.teamProxy.ReqTeamFollow(true);
                            break;
                        }
                    case 2:
                        {
                            ProxyMgr.Ins.teamProxy.ReqReCallMember();
                            break;
                        }
                }
            });
            mRoot.m_btn_exit_team.onClick.Set(() =>
            {
                // Leaving is blocked with tip 73028 during a dungeon vote.
                if (DungeonModel.Ins.voteState)
                {
                    TipsMgr.Ins.ShowLanguageTips(73028);
                    return;
                }
                ProxyMgr.Ins.teamProxy.ReqTeamLeave();
            });
        }

        private void OnRoleInfoBtnClick(EventContext eventContext)
        {
            var item = (eventContext.sender as GComponent);
            var playerInfo = item.data as PBSimplePlayerInfo;
            var id = playerInfo.RoleId;
        }

        private void UpdateTeamApply()
        {
        }

        private void TeamInviteJoin()
        {

        }

        /// <summary>
        /// Handles a recall from the leader: shows confirm 114001, where accepting sends
        /// ReqTeamFollow(true). A one-shot 10 second timer lowers mHasReCallInvite, and both
        /// buttons stop that timer.
        /// </summary>
        private void TeamReCall()
        {
            mHasReCallInvite = true;
            Zero.FixedTimer cancelTimer = ZeroTimerManager.Ins.StartOnceFixTimer(10f, (t) => { mHasReCallInvite = false; });
            TipsMgr.Ins.OpenNoticeConfirmWindow(114001,
            () =>
            {
                ProxyMgr.Ins.teamProxy.ReqTeamFollow(true);
                mHasReCallInvite = true;
                cancelTimer.Stop();

            },
            () =>
            {
                mHasReCallInvite = false;
                cancelTimer.Stop();
            });
        }
        #endregion
        #endregion

        #region 国战

        //点击玩家列表
        void ChiefTabClcik(EventContext context)
        {
            // Resets only the team counter, so the next team button click switches tabs without
            // opening TeamMemberListWindow.
            btnTeamClickCount = 0;//重置组队
        }

        /// <summary>
        /// Last rank ack; RankRender indexes its Infos, so numItems is set only after it is stored.
        /// </summary>
        AckTribePlayerPointRank chiefRankInfo = null;
        /// <summary>
        /// Stores the ack, sizes the list to at most three rows (5 entries fit 3 rows, 2 entries
        /// fit 2), and fills the player's own row from PlayerData with the ack's point and rank. A
        /// null ack clears the cache but leaves the screen unchanged.
        /// </summary>
        private void UpdateChiefRank(AckTribePlayerPointRank obj)
        {
            chiefRankInfo = obj;
            if(chiefRankInfo != null)
            {
                int count = chiefRankInfo.Infos.Count;
                mRoot.m_chiefRankList.numItems = count;
                if(count <= 3)
                {
                    mRoot.m_chiefRankList.ResizeToFit(count);
                }
                else
                {
                    mRoot.m_chiefRankList.ResizeToFit(3);
                }
                var _data = HotSingleton<PlayerModel>.Ins.PlayerData;
                SetRankInfo(mRoot.m_myRankInfo, chiefRankInfo.Point, chiefRankInfo.Rank, _data.Ani, _data.Eye, _data.Mouth, _data.Nose, _data.Transmigration, _data.ChiefId, _data.RoleName, _data.ServerName);
                mRoot.m_myRankInfo.visible = true;
            }
        }

        /// <summary>
        /// Rows whose entry has no player info are left as they were.
        /// </summary>
        private void RankRender(int index, GObject item)
        {
            UI_MainCity.UI_ChiefRankBtn _item = item as UI_MainCity.UI_ChiefRankBtn;
            PBTribeRankInfo item2 = chiefRankInfo.Infos[index];
            var _info = item2.PlayerInfo;
            if (_info != null)
                SetRankInfo(_item, item2.Point, item2.Rank, _info.Ani, _info.Eye, _info.Mouth, _info.Nose, _info.Transmigration, _info.ChiefId, _info.RoleName, _info.ServerName, _info);
        }

        /// <summary>
        /// Fills one rank row: the point through the text variable "point", the rank hidden when 0,
        /// camp controller index _cheifId minus 1 (1 gives 0), names, and a head built from the
        /// full player info when passed, else from the face parts.
        /// </summary>
        private void SetRankInfo(UI_MainCity.UI_ChiefRankBtn obj,int point, int rank, int _ani, string _eye, string _mouth, string _nose, int _transmigration,int _cheifId, string roleName,string serverName, PBSimplePlayerInfo data = null)
        {
            //积分
            obj.m_pointText.SetVar("point", point.ToString()).FlushVars();
            //排名
            if (rank != 0)
            {
                obj.m_rankText.text = rank.ToString();
                obj.m_rankText.visible = true;
            }
            else
            {
                obj.m_rankText.visible = false;
            }
            //阵营标识
            obj.m_campCtr.selectedIndex = _cheifId-1;
            //名字
            obj.m_nickName.text = roleName;
            //服务器名
            obj.m_serverName.text = serverName;
            //头像
            if (data != null)
                new HeadButton(obj.m_cnt_head, data);
            else
                new HeadButton(obj.m_cnt_head, _ani, _eye, _mouth, _nose, _transmigration, _cheifId);
        }

        /// <summary>
        /// Caches the map-player ack, which MapPeopleRender indexes, before resizing the list.
        /// </summary>
        private void UpdateChiefPeopleInMap(AckTribeRoleInfoListInMap obj)
        {
            chiefInMapCmdInfo = obj;
            RefreshMapPeoplefList();
        }

        /// <summary>
        /// Sizes the list to at most four rows; with no ack yet nothing changes.
        /// </summary>
        void RefreshMapPeoplefList()
        {
            if (chiefInMapCmdInfo != null)
            {
                int count = chiefInMapCmdInfo.Players.Count;
                mRoot.m_chiefPepleInMapList.numItems = count;
                if (count <= 4)
                {
                    mRoot.m_chiefPepleInMapList.ResizeToFit(count);
                }
                else
                {
                    mRoot.m_chiefPepleInMapList.ResizeToFit(4);
                }

            }
        }

        /// <summary>
        /// Last ack of players on the tribe map; null until the first
        /// ACTIVITY_ROLEEINFOINMAP_UPDATE arrives.
        /// </summary>
        AckTribeRoleInfoListInMap chiefInMapCmdInfo = null;
        /// <summary>
        /// Stores each player on its row so SearchPeopleInfo can request that player's tribe info
        /// by role and server id.
        /// </summary>
        private void MapPeopleRender(int index, GObject item)
        {
            UI_MainCity.UI_ChiefPlayerBtn _item = item as UI_MainCity.UI_ChiefPlayerBtn;
            PBSimplePlayerInfo item2 = chiefInMapCmdInfo.Players[index];
            SetChiefPlayerInfo(_item, item2);
            _item.data = item2;
            _item.onClick.Add(SearchPeopleInfo);
        }

        //查看玩家信息
        private void SearchPeopleInfo(EventContext context)
        {
            var _info = context.sender.data as PBSimplePlayerInfo;
            ProxyMgr.Ins.chiefProxy.ReqTribeRoleInfo(_info.RoleId,_info.ServerId);
        }

        //设置战斗先锋的信息
        private void SetChiefPlayerInfo(UI_MainCity.UI_ChiefPlayerBtn obj,PBSimplePlayerInfo data)
        {
            // Camp index is ChiefId minus 1; the leader icon is hidden when the local player is a
            // team member and shown otherwise.
            new HeadButton(obj.m_cnt_head, data);
            obj.m_nickName.text = data.RoleName;
            obj.m_serverName.text = data.ServerName;
            obj.m_occName.SetVar("occName", FGUIUtils.GetChiefOccNameById(data.ChiefJob)).FlushVars();
            obj.m_campCtr.selectedIndex = data.ChiefId-1;
            if (TeamModel.Ins.TeamId > 0 && TeamModel.Ins.IsMember())
            {
                obj.m_leaderIcon.visible = false;
            }
            else
            {
                obj.m_leaderIcon.visible = true;
            }
        }

        /// <summary>
        /// Runs on each map change with the new map id. On a tribe map it selects the tribe tab,
        /// replays the team button click (which sets mapChangeSelectIndex to 1), opens the tribe
        /// info window and redraws any cached rank. Elsewhere it restores the last tab and closes
        /// that window, so leaving a tribe map lands on the team tab unless the task button was
        /// clicked in between.
        /// </summary>
        private void CheckMapId(int obj)
        {
            Log.Zero2($"当前地图{ HotSingleton<PlayerModel>.Ins.PlayerData.SceneId}");
            if (ChiefUtils.CheckIsTribeMap(obj))
            {
                mRoot.m_ctrl_selected.selectedIndex = 2;
                mRoot.m_chief_btn_team.onClick.Call();
                //打开积分等页面
                WindowManager.Instance.Open<ChiefFightMainInfoWindow>();
                if (HotSingleton<ChiefModel>.Ins.ackTribePlayerPointRank != null)
                    UpdateChiefRank(HotSingleton<ChiefModel>.Ins.ackTribePlayerPointRank);
            }
             else
            {
                mRoot.m_ctrl_selected.selectedIndex = mapChangeSelectIndex;

                //关闭积分等页面
                WindowManager.Instance.Close<ChiefFightMainInfoWindow>();
            }

        }
        #endregion
    }
}
