/*
 * Holds the client's copy of task state sent by the server and answers queries about it for UI,
 * NPC dialog and guide code. That state covers main-line NPC tasks, daily and ring tasks, doing,
 * can-catch and finished quests, pet tours and NPC questions. Setters replace or merge collections
 * from protobuf repeated fields, then broadcast events such as TASK_LIST_UPDATE so listeners
 * re-read the public views. SetTaskDic fills taskByTaskIdDic, which SetEndTaskList later reads to
 * mark tasks finished, so a task's state must arrive before its completion can be handled.
 * Question windows take two steps: OpenMainTaskQuestionWindow stores a pending group and requests
 * questions, and SetQuestions opens the window when the answer arrives.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
	internal class TaskModel : HotSingleton<TaskModel>
	{
		/// <summary>
		/// Event ids replaced as a whole by SetDoingEventFlagList and searched linearly by
		/// IsDoingEvent.
		/// </summary>
		private List<int> doingEventFlagList = new List<int>();

		/// <summary>
		/// Finished main task ids, rebuilt by SetEndTaskList and kept only when a taskpanel config
		/// exists for the id.
		/// </summary>
		private List<int> endTaskList = new List<int>();

		/// <summary>
		/// Keyed by position in the latest server list, so key 0 is the first entry, which
		/// SetTaskDic makes the current TaskState.
		/// </summary>
		private Dictionary<int, PBNpcTaskState> taskDic = new Dictionary<int, PBNpcTaskState>();

		/// <summary>
		/// Keyed by TaskId. SetTaskDic never clears it, so ids from earlier lists stay until
		/// Destroy; IsTaskList and SetEndTaskList read it.
		/// </summary>
		private Dictionary<int, PBNpcTaskState> taskByTaskIdDic = new Dictionary<int, PBNpcTaskState>();

		/// <summary>
		/// Maps a main task id to the GoingEvnetId last recorded for it; having a key is what
		/// IsClickTask treats as clicked.
		/// </summary>
		private Dictionary<int, int> taskOnClickDic = new Dictionary<int, int>();

		/// <summary>
		/// Merged batch by batch in AddDayTaskDic rather than replaced.
		/// </summary>
		private List<PBPerciousTA> dayTasks = new List<PBPerciousTA>();

		private Dictionary<int, PBTaskTA> canCatchQuestsDic = new Dictionary<int, PBTaskTA>();

		/// <summary>
		/// Keyed by TaskId; SetQuestsData uses Add, so a repeated id within one server list throws.
		/// </summary>
		private Dictionary<int, PBDoingTask> doingQuestsDic = new Dictionary<int, PBDoingTask>();

		/// <summary>
		/// The IsShow subset of the doing quests, sorted ascending by TaskId.
		/// </summary>
		private List<PBDoingTask> doingShowQuestsList = new List<PBDoingTask>();

		/// <summary>
		/// Stores each id as both key and value; only its keys are ever tested.
		/// </summary>
		private Dictionary<int, int> finishQuestsDic = new Dictionary<int, int>();

		private List<PBPetTourInfo> petTours = new List<PBPetTourInfo>();

		/// <summary> 所有转生任务 </summary>
		private Dictionary<int, TaskTransData> allTransTasks = new Dictionary<int, TaskTransData>();

		private bool initTask = false;

		/// <summary>
		/// NpcTaskEvent writes into this object, so it must be assigned before that call.
		/// </summary>
		public BaseData NpcBaseData { get; set; }

		public int NpcAniId { get; set; }

		public int ClickNpcId { get; set; }

		/// <summary>
		/// Current main task state, set from the first entry in SetTaskDic or directly by
		/// SetTaskState; IsEndTaskStep, SetGather, CurrentGatherCount and SetQuestions read it.
		/// </summary>
		public PBNpcTaskState TaskState { get; set; }

		/// <summary> 正在触发的任务 </summary>
		public int GoingEvnetId { get; set; }

		public Dictionary<int, PBNpcTaskState> TaskDic => taskDic;

		public List<PBDoingTask> DoingShowQuestsList => doingShowQuestsList;

		/// <summary>
		/// 每日任务数据
		/// </summary>
		public List<PBPerciousTA> DayTasks => dayTasks;

		/// <summary>
		/// 修仙之路
		/// </summary>
		public RingTaskData CurrentRingTask { get; private set; }

		public Dictionary<int, PBDoingTask> DoingQuestsDic => doingQuestsDic;

		public Dictionary<int, int> FinishQuestsDic => finishQuestsDic;

		public Dictionary<int, PBTaskTA> CanCatchQuestsDic => canCatchQuestsDic;

		public Dictionary<int, int> TaskOnClickDic => taskOnClickDic;

		public List<PBPetTourInfo> PetTours => petTours;

		/// <summary>
		/// Clears the collections and the ring task. GoingEvnetId, TaskState, the question list,
		/// the pending question group and the gather task keep their values.
		/// </summary>
		public override void Destroy()
		{
			doingEventFlagList.Clear();
			endTaskList.Clear();
			taskDic.Clear();
			taskByTaskIdDic.Clear();
			taskOnClickDic.Clear();
			dayTasks.Clear();
			canCatchQuestsDic.Clear();
			doingQuestsDic.Clear();
			doingShowQuestsList.Clear();
			finishQuestsDic.Clear();
			petTours.Clear();
			CurrentRingTask = null;
		}

		protected override void Init()
		{
		}

		/// <summary>设置进行中的活动任务事件</summary>
		public void SetDoingEventFlagList(RepeatedField<int> data)
		{
			// A null argument leaves the previous flags in place, while an empty list clears them.
			if (null == data) return;
			doingEventFlagList.Clear();
			foreach (int k in data)
			{
				doingEventFlagList.Add(k);
			}
		}

		//设置主线人物
		public void SetTaskDic(RepeatedField<PBNpcTaskState> data, int addTaskCount = 0)
		{
			// A null list keeps all previous task state; an empty list empties taskDic but leaves
			// taskByTaskIdDic as it is.
			if (null == data)
			{
				return;
			}

			taskDic.Clear();
			int i = 0;
			foreach (PBNpcTaskState k in data)
			{
				// i starts at 0 and counts up, so keys run 0..Count-1 in server order; Add cannot
				// collide because taskDic was just cleared.
				taskDic.Add(i, k);

				// Overwrite-or-add, so a TaskId seen again in a later list replaces the stored
				// state object.
				if (taskByTaskIdDic.ContainsKey(k.TaskId))
				{
					taskByTaskIdDic[k.TaskId] = k;
				}
				else
				{
					taskByTaskIdDic.Add(k.TaskId, k);
				}

				Log.Zero1("主线任务id={0},子任务id={1}", k.TaskId, k.GoingEvnetId);

				i++;
			}

			// The completed-list request is sent on every refresh, even when the list was empty.
			ProxyMgr.Ins.taskProxy.ReqNpcTaskCompletedList();
			// With an empty list, GoingEvnetId and TaskState keep their previous values.
			if (taskDic.Count > 0)
			{
				GoingEvnetId = taskDic[0].GoingEvnetId;
				TaskState = taskDic[0];
			}

			// Runs only when the caller passes a positive count. It tests whether the step just
			// before the current one matches a monthCardLevel entry. Example: GoingEvnetId 1051
			// matches an entry of 1050, and outside the iOS judge the privilege window opens with
			// argument 6. The break means at most one window opens.
			if (addTaskCount > 0)
			{
				for (int j = 0; j < ConfigAllControlVO.monthCardLevel.Length; j++)
				{
					if (!ConfigServiceMgr.Ins.IsIosJudge() && ConfigAllControlVO.monthCardLevel[j] == GoingEvnetId - 1)
					{
						Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>(6);
						HotSingleton<GuideManager>.Ins.CheckCustomize_1001Guide();
						break;
					}
				}
			}

			// Both events fire after TaskState and GoingEvnetId are updated, so listeners see the
			// new current task.
			EventID.TASK_LIST_UPDATE.gameEventNotifyAll();
			// 引导事件检测
			EventID.Guide_Task.gameEventNotifyAll(GoingEvnetId);
		}

		public void AddDayTaskDic(RepeatedField<PBPerciousTA> data)
		{
			if (null == data)
			{
				return;
			}

			// Each entry either goes to the ring task, updates or removes a dayTasks entry, is
			// added, or is ignored; a single TASK_LIST_UPDATE follows the whole batch.
			foreach (PBPerciousTA k in data)
			{
				// Entries with library id 0 are skipped entirely.
				if (k.TaskLibId == 0) continue;

				// Entries of type 6 never enter dayTasks; the first one creates CurrentRingTask
				// and later ones update it.
				if (k.TaskType == 6)
				{
					// 这里是个特殊任务，目前只是为了得到任务库id而已
					if (CurrentRingTask == null)
					{
						CurrentRingTask = new RingTaskData(k);
					}
					else
					{
						CurrentRingTask.Update(k);
					}

					continue;
				}

				// Linear search by library id; index stays -1 when the task is new.
				int index = -1;
				for (int i = 0; i < dayTasks.Count; i++)
				{
					if (dayTasks[i].TaskLibId == k.TaskLibId)
					{
						index = i;
						break;
					}
				}

				ConfigDailyTaskVO taskVo = ConfigDailyTaskMgr.Ins.getVO(k.TaskLibId);
				// Activity dailies (show 2 with activitiesDaily > 0) are stored even when Over.
				// Other tasks are kept while not Over and removed once Over. Example: an ordinary
				// task already in the list arrives with Over true and is removed; if it was not in
				// the list, it is not added.
				if (index >= 0)
				{
					// 如果是活动日常，完成之后不删除
					if (taskVo.show == 2 && taskVo.activitiesDaily > 0)
					{
						dayTasks[index] = k;
					}
					else if (k.Over == false)
					{
						dayTasks[index] = k;
					}
					else
					{
						dayTasks.RemoveAt(index);
					}
				}
				else
				{
					if (taskVo.show == 2 && taskVo.activitiesDaily > 0)
						dayTasks.Add(k);
					else if (k.Over == false)
						dayTasks.Add(k);
				}
			}

			EventID.TASK_LIST_UPDATE.gameEventNotifyAll();
		}

		/// <summary>
		/// 指定日常任务是否在进行中
		/// </summary>
		/// <param name="dailyTask"></param>
		/// <returns></returns>
		public bool IsDailyTaskDoing(int dailyTask)
		{
			// The Over check is needed because activity dailies stay in dayTasks after they
			// finish.
			foreach (var daily in dayTasks)
			{
				if (daily.TaskLibId == dailyTask && !daily.Over) return true;
			}

			return false;
		}

		public bool IsTaskList(int taskId)
		{
			// True for any main task id received since the last Destroy, finished ones included.
			if (taskByTaskIdDic.ContainsKey(taskId))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 是不是当前主线
		/// </summary>
		public bool IsHasTaskById(int id)
		{
			// Compares against the current step id, not the main task id.
			return GoingEvnetId == id;
		}

		public bool IsDoingEvent(int id)
		{
			foreach (int k in doingEventFlagList)
			{
				if (id == k)
				{
					return true;
				}
			}

			return false;
		}

		//设置主线人物状态
		public void SetTaskState(PBNpcTaskState data)
		{
			// Unlike SetTaskDic, this updates only the current state and click record: taskDic is
			// untouched and no event is sent.
			if (null == data) return;
			TaskState = data;

			//添加已点击的任务
			AddClickedTaskDic(data.TaskId, data.GoingEvnetId);
			GoingEvnetId = data.GoingEvnetId;
			Log.Zero1("子任务Id GoingEvnetId==>{0},主线id={1}", GoingEvnetId, data.TaskId);
		}

		/// <summary>添加被点击过的任务</summary>
		public void AddClickedTaskDic(int taskId, int goingId)
		{
			// The latest goingId replaces any earlier one for the same task.
			if (taskOnClickDic.ContainsKey(taskId))
			{
				taskOnClickDic[taskId] = goingId;
				return;
			}

			taskOnClickDic.Add(taskId, goingId);
		}

		//主线结束
		public void SetEndTaskList(RepeatedField<int> data)
		{
			if (data == null) return;

			// The list is rebuilt from data; ids without a taskpanel config are dropped.
			endTaskList.Clear();

			foreach (int k in data)
			{
				if (ConfigTaskpanelMgr.Ins.getVO(k) != null)
				{
					endTaskList.Add(k);
					//修改任务完成状态
					if (taskByTaskIdDic.ContainsKey(k))
					{
						PBNpcTaskState state = taskByTaskIdDic[k];
						if (state.State != 2)
						{
							state.State = 2;
							taskByTaskIdDic[k] = state;

							Log.Zero1("主线任务完成==>{0}", k);
							EventID.TASK_MAIN_TASK_FINISH.gameEventNotifyAll(k);

							//寵物首充事件处理
							for (int i = 0; i < ConfigAllControlVO.petFirstRechargeLevel.Length; i++)
							{
								if (!ConfigServiceMgr.Ins.IsIosJudge() &&
								    ConfigAllControlVO.petFirstRechargeLevel[i] == k &&
								    !ActivityModel.Ins.IsFirstChargeInfoByType(1))
								{
									OutOfPrintFirstRechargeData outOfPrintFirstRechargeData = new OutOfPrintFirstRechargeData();
									outOfPrintFirstRechargeData.page = 1;
									outOfPrintFirstRechargeData.closeCall = () => { HotSingleton<GuideManager>.Ins.CheckCustomize_1000Guide(); };
									Singleton<WindowManager>.Instance.Open<OutOfPrintFirstRechargeWindow>(outOfPrintFirstRechargeData);
									break;
								}
							}
							// 装备首冲事件处理
							for (int i = 0; i < ConfigAllControlVO.equipFirstRechargeLevel.Length; i++)
							{
								if (!ConfigServiceMgr.Ins.IsIosJudge() &&
								    ConfigAllControlVO.equipFirstRechargeLevel[i] == k &&
								    !ActivityModel.Ins.IsFirstChargeInfoByType(0))
								{
									OutOfPrintFirstRechargeData outOfPrintFirstRechargeData = new OutOfPrintFirstRechargeData();
									outOfPrintFirstRechargeData.page = 0;
									outOfPrintFirstRechargeData.closeCall = () => { HotSingleton<GuideManager>.Ins.CheckCustomize_1000Guide(); };
									Singleton<WindowManager>.Instance.Open<OutOfPrintFirstRechargeWindow>(outOfPrintFirstRechargeData);
									break;
								}
							}
						}
					}

					if (initTask)
					{
						initTask = false;
					}

					// These run inside the loop, once per kept id. Example: three ids with configs
					// give three notifications and three CheckTask calls.
					EventID.TASK_MAIN_FINISH_LIST_UPDATE.gameEventNotifyAll();
					HotSingleton<SpriteGuideModel>.Ins.CheckTask();
				}
			}
		}

		public bool IsEndTask(int id)
		{
			foreach (int k in endTaskList)
			{
				if (k == id)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 任务步骤列表判断是否已完成，其中任务步骤的 pivotal=1才需判断
		/// </summary>
		/// <returns></returns>
		public bool IsEndTaskStep(int taskStep)
		{
			// Steps without a config, or without a positive taskpanelid, count as not finished.
			ConfigTaskVO config = ConfigTaskMgr.Ins.getVO(taskStep);
			if (config != null && config.taskpanelid > 0)
			{
				//任务已完成
				if (IsEndTask(config.taskpanelid))
				{
					return true;
				}

				// If the panel is not finished, progress is read from the current main task's
				// panel by walking its eventId order. Example: eventId [101,102,103] with current
				// step 102: taskStep 101 returns true, taskStep 103 returns false because 102 is
				// reached first. A step absent from that panel also returns false.
				if (TaskState == null)
					return false;

				ConfigTaskVO taskConfig = ConfigTaskMgr.Ins.getVO(TaskState.GoingEvnetId);
				if (taskConfig == null || taskConfig.taskpanelid <= 0)
					return false;

				ConfigTaskpanelVO panelConfig = ConfigTaskpanelMgr.Ins.getVO(taskConfig.taskpanelid);
				for (int i = 0; i < panelConfig.eventId.Count; ++i)
				{
					int step = panelConfig.eventId[i];
					if (step == TaskState.GoingEvnetId)
					{
						return false;
					}

					if (step == taskStep)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>是否被点击过</summary>
		public bool IsClickTask(int id)
		{
			if (taskOnClickDic.ContainsKey(id))
			{
				return true;
			}

			return false;
		}


		/// <summary>未接取任务的NPC的任务自动寻路</summary>
		public PBDoingTask AutoPos(int taskId)
		{
			// Returns the doing quest with this id, or null when it is not in progress.
			if (doingQuestsDic.ContainsKey(taskId))
			{
				return doingQuestsDic[taskId];
			}

			return null;
		}

		// 接取任务后需要删除可接取收集
		public void RemoveCanCatchQuest(int taskId)
		{
			//先删除可接取任务
			if (canCatchQuestsDic.ContainsKey(taskId))
			{
				canCatchQuestsDic.Remove(taskId);
			}
		}

		public bool IsDoingShowQuest(int taskId)
		{
			foreach (PBDoingTask q in doingShowQuestsList)
			{
				if (q.TaskId == taskId)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>是否为进行中的任务</summary>
		public bool IsDoingQuest(int taskId)
		{
			if (doingQuestsDic.ContainsKey(taskId))
			{
				return true;
			}

			return false;
		}

		/// <summary>是否为已经交付的任务</summary>
		public bool IsFinishQuest(int taskId)
		{
			if (finishQuestsDic.ContainsKey(taskId))
			{
				return true;
			}

			return false;
		}

		/// <summary>是否为可接取的任务</summary>
		public bool IsCanCatchQuest(int taskId)
		{
			if (canCatchQuestsDic.ContainsKey(taskId))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 检查修仙之路任务状态
		/// </summary>
		/// <param name="npcId"></param>
		/// <returns></returns>
		public bool CheckRingExtra(int npcId)
		{
			// True only when a ring task exists, its current task is not Over, its NPC matches,
			// and finishFront is one of the four listed values.
			if (CurrentRingTask == null || CurrentRingTask.CurrentTask.Over) return false;
			ConfigTaskLibraryVO config = CurrentRingTask.Config;
			if (config.taskNpcID == npcId
			    && (config.finishFront == 1 || config.finishFront == 5 || config.finishFront == 9 || config.finishFront == 7))
			{
				return true;
			}

			return false;
		}

		/// <summary>根据NPCID获取任务Id,没有返回-1</summary>
		public int GetQuest(int npcId)
		{
			// The first doing task whose config NPC matches and is not a side task opens the
			// dialog as a side effect and returns its id. Dictionary order is unspecified, so when
			// several tasks match, which one wins is not fixed. Tasks without config are logged
			// and skipped.
			foreach (KeyValuePair<int, PBDoingTask> pair in doingQuestsDic)
			{
				int taskId = pair.Value.TaskId;
				TaskTransData taskVo = GetTaskDataByID(taskId);
				if (taskVo != null)
				{
					if (taskVo.npcId != npcId || taskVo.taskTransEnum == TaskTransEnum.SideTask) continue;
					HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatViewForMetempsychosis(taskId);
					return taskId;
				}

				Log.Zero2("任务id为：{0}找不到对应配置", pair.Value.TaskId);
			}

			return -1;
		}

		/// <summary>设置可接取的任务、正在进行的任务、已经交付的任务</summary>
		public void SetQuestsData(RepeatedField<PBDoingTask> doingQuests, RepeatedField<PBTaskTA> canCatchQuests, RepeatedField<int> finishQuests)
		{
			// Full replace of all three quest sets; each incoming list is expected to hold unique
			// ids, since Add throws on repeats.
			doingQuestsDic.Clear();
			canCatchQuestsDic.Clear();
			finishQuestsDic.Clear();
			doingShowQuestsList.Clear();


			foreach (PBDoingTask q in doingQuests)
			{
				doingQuestsDic.Add(q.TaskId, q);
				if (q.IsShow)
				{
					doingShowQuestsList.Add(q);
				}
			}

			foreach (PBTaskTA q in canCatchQuests)
			{
				canCatchQuestsDic.Add(q.TaskId, q);
			}


			foreach (int q in finishQuests)
			{
				finishQuestsDic.Add(q, q);
			}

			// Sorts ascending by TaskId, so shown ids 12 and 5 become [5, 12]; fewer than two
			// entries need no sort.
			if (doingShowQuestsList.Count >= 2)
			{
				doingShowQuestsList.Sort((PBDoingTask a, PBDoingTask b) => { return a.TaskId - b.TaskId; });
			}

			EventID.TASK_LIST_UPDATE.gameEventNotifyAll();
		}

		/// <summary>主线任务</summary>
		public void NpcTaskEvent(int id)
		{
			// Stores the npc id in shopNpcId before opening the dialog, which receives NpcBaseData
			// and NpcAniId.
			NpcBaseData.shopNpcId = id;
			HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatViewByCNCV(NpcBaseData, NpcAniId);
		}

		public TaskConditionParam GetKillMonsterTaskCond(RepeatedField<PBTaskCondition> taskConditions)
		{
			// Only the first condition and its first status are read; each missing level returns
			// null. CurNum comes from ConditionValues and MaxNum from the linked condition's
			// CountMax.
			if (null == taskConditions) return null;
			var conditions = taskConditions.ToList();
			if (conditions.Count == 0) return null;
			PBTaskCondition taskCondition = conditions[0];
			if (null == taskCondition) return null;
			var status = taskCondition.ConditionStatus.ToList();
			if (null == taskCondition.ConditionStatus || status.Count == 0) return null;
			PBTaskConditionStatus taskConditionStatus = status[0];
			if (null == taskConditionStatus) return null;
			return new TaskConditionParam()
			{
				CurNum = taskConditionStatus.ConditionValues,
				MaxNum = taskConditionStatus.CorrespondCondition.CountMax,
			};
		}

		public void SetPetTourList(AckPetTourList data)
		{
			// Replaces the tour list with the response entries, keeping their order.
			petTours.Clear();
			for (int i = 0; i < data.PetTourInfos.Count; i++)
			{
				petTours.Add(data.PetTourInfos[i]);
			}
		}

		/// <summary>自杀任务获取的NPC</summary>
		public bool IsPetTurnOver(int npcID)
		{
			// Only this one NPC id is special-cased; it is true when PetModel reports at least one
			// suicide-usable entry.
			if (npcID == 1605) //自杀任务需要寻找途云萧，可交互状态=已死亡
			{
				if (HotSingleton<PetModel>.Ins.getSuicideUsableMMListData().Count > 0) return true;
			}

			return false;
		}

		/// <summary>根据类型获取任务配置</summary>
		public TaskTransData GetTaskDataByID(int id)
		{
			// Tables are tried in a fixed order: player turn, kill monster, Bulu, pet trans,
			// guide, side. If an id exists in two tables, the earlier one wins. Each hit builds a
			// new TaskTransData; no hit returns null.
			ConfigNewTaskDataVO playerTurnTask = ConfigNewTaskDataMgr.Ins.getVO(id);
			if (playerTurnTask != null)
			{
				return new TaskTransData(playerTurnTask);
			}

			ConfigKillMonsterTaskVO killMonsterTask = ConfigKillMonsterTaskMgr.Ins.getVO(id);
			if (killMonsterTask != null)
			{
				return new TaskTransData(killMonsterTask);
			}

			ConfigBuluTaskVO buluTask = ConfigBuluTaskMgr.Ins.getVO(id);
			if (buluTask != null)
			{
				return new TaskTransData(buluTask);
			}

			ConfigTaskPetTransVO config = ConfigTaskPetTransMgr.Ins.getVO(id);
			if (config != null)
			{
				return new TaskTransData(config);
			}

			ConfigGuideTaskVO guideVo = ConfigGuideTaskMgr.Ins.getVO(id);
			if (guideVo != null)
			{
				return new TaskTransData(guideVo);
			}

			ConfigSideTaskVO subTask = ConfigSideTaskMgr.Ins.getVO(id);
			if (subTask != null)
			{
				return new TaskTransData(subTask);
			}

			return null;
		}

		// 获取已经接取的任务信息
		public Dictionary<int, TaskTransData> GetDataByLimit(Dictionary<int, TaskTransData> dic)
		{
			// Keeps the entries of dic whose ids are doing or can-catch, doing first. An id
			// present in both quest sets would be added twice, and Dictionary.Add throws on that.
			Dictionary<int, TaskTransData> mDic = new Dictionary<int, TaskTransData>();

			foreach (PBDoingTask doingTask in doingQuestsDic.Values)
			{
				if (dic.ContainsKey(doingTask.TaskId))
				{
					mDic.Add(doingTask.TaskId, dic[doingTask.TaskId]);
				}
			}

			foreach (PBTaskTA taskTA in canCatchQuestsDic.Values)
			{
				if (dic.ContainsKey(taskTA.TaskId))
				{
					mDic.Add(taskTA.TaskId, dic[taskTA.TaskId]);
				}
			}

			return mDic;
		}

		public Dictionary<int, TaskTransData> GetPlayerTurnTask()
		{
			return GetDataByLimit(ConfigNewTaskDataMgr.Ins.TaskTransDataDic);
		}

		public Dictionary<int, TaskTransData> GetPetTurnTask()
		{
			return GetDataByLimit(ConfigTaskPetTransMgr.Ins.TaskTransDataDic);
		}

		public Dictionary<int, TaskTransData> GetKillMonsterTask()
		{
			return GetDataByLimit(ConfigKillMonsterTaskMgr.Ins.TaskTransDataDic);
		}

		public Dictionary<int, TaskTransData> GetSubTask()
		{
			return GetDataByLimit(ConfigSideTaskMgr.Ins.TaskTransDataDic);
		}

		public Dictionary<int, TaskTransData> GetBuluTask()
		{
			// Unlike the other getters, this returns the Bulu config dictionary without the
			// doing/can-catch filter.
			return ConfigBuluTaskMgr.Ins.TaskTransDataDic;
		}

		public bool JudgeAged()
		{
			return false;
		}

		#region 任务BOSS

		/// <summary>
		/// Filled by SetQuestions; SetAnswer records results on these entries.
		/// </summary>
		private List<ClientQuestionData> questions = new List<ClientQuestionData>();

		public List<ClientQuestionData> CurrentQuestion => questions;

		public void SetQuestions(AckNpcQuestions res)
		{
			questions.Clear();
			for (int i = 0; i < res.QuestionList.Count; i++)
			{
				questions.Add(new ClientQuestionData(res.QuestionList[i]));
			}

			// The window opens only when OpenMainTaskQuestionWindow set the flag; otherwise the
			// questions are just stored. A pending group is used once and cleared. Without one, a
			// group is built from the current step's taskNpcID, which requires TaskState to be
			// set.
			if (waitingViewData)
			{
				waitingViewData = false;
				ClientQuestionGroup data;
				if (mainTaskQuestion != null)
				{
					data = mainTaskQuestion;
					mainTaskQuestion = null;
					data.SetData(data.configNpc.id, questions);
				}
				else
				{
					ConfigTaskVO config = ConfigTaskMgr.Ins.getVO(TaskState.GoingEvnetId);
					data = new ClientQuestionGroup(config.taskNpcID, questions);
				}

				Singleton<WindowManager>.Instance.Open<QuestionDialogWindow>(data);
			}
		}


		public void SetAnswer(AckNpcAnswer res)
		{
			// Targets the first unanswered question with this id, so a second result for the same
			// id goes to the next unanswered one or is dropped.
			int idx = questions.FindIndex(x => { return x.Id == res.Id && !x.IsAnwer; });
			if (idx >= 0)
			{
				questions[idx].SetAnswer(res.Result);
			}
		}


		private ClientQuestionGroup mainTaskQuestion;
		private bool waitingViewData;

		public void OpenMainTaskQuestionWindow(ClientQuestionGroup data)
		{
			// The flag and group are set before the request so that the response reaching
			// SetQuestions opens the window. A second call before the response replaces the
			// pending group.
			waitingViewData = true;
			mainTaskQuestion = data;
			ProxyMgr.Ins.taskProxy.SendReqNpcQuestions();
		}

		#endregion

		#region 采集任务

		public ConfigTaskGatheringVO CurrentGatherTask { get; private set; }

		/// <summary>
		/// Reads TaskState.Schedule, so TaskState must be non-null when this is read.
		/// </summary>
		public int CurrentGatherCount => TaskState.Schedule; //正在采集的次数
		public long GatherBeginTime { get; set; }

		public void SetGather()
		{
			// Does nothing without a current step, or while a gather task is already held.
			// ClearGather must run before a later step's gather config can be picked up.
			if (HotSingleton<TaskModel>.Ins.TaskState == null || HotSingleton<TaskModel>.Ins.TaskState.GoingEvnetId <= 0) return;
			if (CurrentGatherTask != null) return;
			ConfigTaskGatheringVO vo;
			if (HotSingleton<ConfigTaskGatheringMgr>.Ins.TryGetMainTaskGatherVo(TaskState.GoingEvnetId, out vo))
			{
				CurrentGatherTask = vo;
			}
		}

		public void ClearGather()
		{
			CurrentGatherTask = null;
		}

		#endregion
	}

	//队伍限制
	public class TeamLimit
	{
		public int minLevel { get; set; }

		public int maxLevel { get; set; }

		public bool friendLimit { get; set; }
		public bool clanLimit { get; set; }

		/// <summary>
		/// Stores the level range and the flags as given; friend and clan limits default to false,
		/// and min is not checked against max.
		/// </summary>
		public TeamLimit(int min, int max, bool friend = false, bool clan = false)
		{
			minLevel = min;
			maxLevel = max;
			friendLimit = friend;
			clanLimit = clan;
		}
	}
}
