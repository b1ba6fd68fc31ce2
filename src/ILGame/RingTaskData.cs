/*
 * Wraps the server's current ring-task snapshot together with its task-library config, the config
 * group the task belongs to and its position in that group, and turns them into localized display
 * text. The constructor and later Update calls feed in server data. A change of task-library id
 * reloads the config and the position and drops the cached title and description. GetTaskTitle and
 * GetRingTaskDesc build their strings from the config on first use and cache them until the next
 * task change. HasNumTarget tells callers whether the task type carries a counted goal, and
 * TaskConditionParam is a plain current/maximum pair.
 */
using System.Collections.Generic;
using BrinoVex;
using ProtoVO;
using System.Text;
using System;
using Zero;

namespace ILGame
{
	public class TaskConditionParam
	{
		public int CurNum { get; set; }
		public int MaxNum { get; set; }
	}

	public class RingTaskData
	{
		public PBPerciousTA CurrentTask; //服务端当前任务数据 
		public ConfigTaskLibraryVO Config; //配置
		public List<ConfigTaskLibraryVO> Group; //任务所属组
		public int CurrentIndex; //当前任务在组中的index
		public bool IsLastTask; //是否是本组最后一个任务
		public RingTaskType CurrentTaskType; //当前任务类型

		/// <summary>
		/// Lazily built caches where an empty value means not yet built, so a result that comes out
		/// empty is rebuilt on every call.
		/// </summary>
		private string taskDesc = string.Empty;
		private string taskTitle = string.Empty;

		public RingTaskData(PBPerciousTA server)
		{
			Update(server);
		}

		public void Update(PBPerciousTA server)
		{
			// Config, group and index are reloaded only on the first call or when the task-library
			// id changes; a progress update for the same task only swaps the snapshot and keeps
			// the cached strings.
			if (CurrentTask == null || server.TaskLibId != CurrentTask.TaskLibId)
			{
				CurrentTask = server;
				Config = ConfigTaskLibraryMgr.Ins.getVO(server.TaskLibId);
				// The config's finishFront value selects the task type that drives HasNumTarget
				// and the description switch below.
				CurrentTaskType = (RingTaskType)Config.finishFront;

				taskDesc = string.Empty;
				taskTitle = string.Empty;

				Group = ConfigTaskLibraryMgr.Ins.GetTaskGroup(Config.group);
				// CurrentIndex is not reset before the scan: if no group entry matches Config.id
				// it keeps its earlier value (0 on first load), and with duplicate ids the last
				// match wins.
				for (int i = 0; i < Group.Count; i++)
				{
					if (Group[i].id == Config.id)
					{
						CurrentIndex = i;
					}
				}
				// Example: a group of 5 with this task found at index 4 gives IsLastTask true.
				IsLastTask = CurrentIndex == Group.Count - 1;
			}
			else
			{
				CurrentTask = server;
			}
		}
		
		/// <summary>
		/// Task types whose goal is a count to reach; the set is static and shared by every
		/// instance.
		/// </summary>
		static HashSet<RingTaskType> progressTask = new HashSet<RingTaskType>
		{
			RingTaskType.CatchMultPet,
			RingTaskType.SubmitItem,
			RingTaskType.MonsterBattle,
			RingTaskType.BattleConter,
			RingTaskType.SubmitDropResource
		};

		public bool HasNumTarget => progressTask.Contains(CurrentTaskType);

		public string GetTaskTitle()
		{
			if (!String.IsNullOrEmpty(taskTitle))
			{
				return taskTitle;
			}
			// The title is the text for language id 490074 in square brackets followed by the
			// panel name; GetRealTaskName returns that panel name without the prefix.
			taskTitle = "[" +FGUIUtils.GetStringByLangID(490074) + "]"+FGUIUtils.GetStringByLangID(Config.panelDisplay);
			return taskTitle;
		}

		public string GetRealTaskName()
		{
			return FGUIUtils.GetStringByLangID(Config.panelDisplay);
		}

	

		public string GetRingTaskDesc()
		{
			if (!String.IsNullOrEmpty(taskDesc))
			{
				return taskDesc;
			}
			StringBuilder sb = new StringBuilder();
			// The localized description is a composite format string, and each case below fills
			// its placeholders in the order the config text expects, so reordering arguments
			// changes the sentence.
			string content = FGUIUtils.GetStringByLangID(Config.description);
			try
			{
				switch (CurrentTaskType)
				{
					case RingTaskType.SubmitPet:
						sb.AppendFormat(content,
							FGUIUtils.GetStringByLangID(ConfigEnemyBaseMgr.Ins.getVO(Config.DelPet[0][0]).name),
							FGUIUtils.GetStringByLangID(ConfigNpcMgr.Ins.getVO(Config.taskNpcID).name),
							ConfigRaceMgr.Ins.getRaceName(ConfigEnemyBaseMgr.Ins.getVO(Config.DelPet[0][0]).data_49));
						break;
					case RingTaskType.CatchPet:
						if (IsLastTask)
						{
							Log.ZeroError($"跑环任务:{Config.id} 是该组最后一条任务,无法获得足够数据");
						}
						else
						{
							// This type describes the next task in the group, whose pet and NPC
							// fill {1} and {2}; that is why the last task of a group cannot be
							// described and only logs.
							ConfigTaskLibraryVO next = Group[CurrentIndex + 1];
							ConfigSceneVO nextScene = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
	
							// wayfinding is read as a scene id followed by two coordinates,
							// rendered as, for example, SceneName(12,34) in {0}.
							sb.AppendFormat(content,
								string.Format("{0}({1},{2})",
									FGUIUtils.GetStringByLangID(nextScene.name),
									Config.wayfinding[1], Config.wayfinding[2]),
								FGUIUtils.GetStringByLangID(ConfigEnemyBaseMgr.Ins.getVO(next.DelPet[0][0]).name),
								FGUIUtils.GetStringByLangID(ConfigNpcMgr.Ins.getVO(next.taskNpcID).name));
						}

						break;
					case RingTaskType.CatchMultPet:
						if (IsLastTask)
						{
							Log.ZeroError($"跑环任务:{Config.id} 是该组最后一条任务,无法获得足够数据");
						}
						else
						{
							ConfigTaskLibraryVO next = Group[CurrentIndex + 1];
							ConfigSceneVO nextScene = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
							
								sb.AppendFormat(content, string.Format("{0}({1},{2})",
										FGUIUtils.GetStringByLangID(nextScene.name), Config.wayfinding[1],
										Config.wayfinding[2]),
									Config.frequency);

						}
						break;
					case RingTaskType.EnemyDropItem:
						ConfigSceneVO nextSceneTask = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
						ConfigItemVO nextItem = ConfigItemMgr.Ins.getVO(Config.questItems[0][0]);
						sb.AppendFormat(content,
							string.Format("{0}({1},{2})", FGUIUtils.GetStringByLangID(nextSceneTask.name),
								Config.wayfinding[1], Config.wayfinding[2]),
							FGUIUtils.GetStringByLangID(ConfigNpcMgr.Ins.getVO(Config.battleNPCID).name),
							FGUIUtils.GetStringByLangID(nextItem.name));
						break;
					case RingTaskType.SubmitItem:
						// DelItem[0] is read as item id then count: the count fills {0}, the item
						// name {1} and the task NPC {2}.
						sb.AppendFormat(content, Config.DelItem[0][1],
							FGUIUtils.GetStringByLangID(ConfigItemMgr.Ins.getVO(Config.DelItem[0][0]).name),
							FGUIUtils.GetStringByLangID(ConfigNpcMgr.Ins.getVO(Config.taskNpcID).name));
						break;
					case RingTaskType.SubmitDropResource:
						ConfigSceneVO nextSceneResource = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
						// Monster and dropped item come from a separate drops config keyed by this
						// task's id, not from the task config itself.
						ConfigRunRingTaskMonsterDropsVO r0 =
							ConfigRunRingTaskMonsterDropsMgr.Ins.getVO(Config.id);
						ConfigEnemyBaseVO e0 = ConfigEnemyBaseMgr.Ins.getVO(r0.monster);
						ConfigItemVO r1 = ConfigItemMgr.Ins.getVO(r0.fall[0][0]);
					
						sb.AppendFormat(content, string.Format("{0}({1},{2})",
								FGUIUtils.GetStringByLangID(nextSceneResource.name), Config.wayfinding[1],
								Config.wayfinding[2]),
							FGUIUtils.GetStringByLangID(e0.name), Config.frequency,
							FGUIUtils.GetStringByLangID(r1.name));
						break;
					case RingTaskType.NpcBattle:
						ConfigNpcVO npc = ConfigNpcMgr.Ins.getVO(Config.battleNPCID);
						ConfigSceneVO sceneNpc = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
						
							sb.AppendFormat(content, string.Format("{0}({1},{2})",
									FGUIUtils.GetStringByLangID(sceneNpc.name), Config.wayfinding[1],
									Config.wayfinding[2]),
								FGUIUtils.GetStringByLangID(npc.name));
						
						break;
					case RingTaskType.MonsterBattle:
						ConfigSceneVO sceneMonster = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
						ConfigRunRingTaskMonsterDropsVO tdVO =
							ConfigRunRingTaskMonsterDropsMgr.Ins.getVO(Config.id);
						
						var monster = ConfigEnemyBaseMgr.Ins.getVO(tdVO.monster);
						sb.AppendFormat(content, string.Format("{0}({1},{2})",
								FGUIUtils.GetStringByLangID(sceneMonster.name), Config.wayfinding[1],
								Config.wayfinding[2]), FGUIUtils.GetStringByLangID(monster.name), Config.frequency);
						break;
					case RingTaskType.NpcDialog:
						ConfigNpcVO nnpc = ConfigNpcMgr.Ins.getVO(Config.taskNpcID);
						ConfigSceneVO scene = ConfigSceneMgr.Ins.getVO(nnpc.floorid);
						// Only type 2 with access 3 and at least one pet to hand in gets an extra
						// localized sentence naming that pet; here the location comes from the
						// NPC's own floor and spawn centre instead of wayfinding.
						if (Config.type == 2 && Config.access == 3 && Config.DelPet.Count > 0)
						{
							sb.AppendFormat(content,
								string.Format("{0}({1} , {2})", FGUIUtils.GetStringByLangID(scene.name),
									nnpc.borncenter[0],
									nnpc.borncenter[1]), FGUIUtils.GetStringByLangID(nnpc.name));
							sb.Append(FGUIUtils.FormatStringByLangID(9100015,
								ConfigEnemyBaseMgr.Ins.getEnemyBaseName(Config.DelPet[0][0]))); 
						}
						else
						{
							sb.AppendFormat(content,
								string.Format("{0}({1} , {2})", FGUIUtils.GetStringByLangID(scene.name),
									nnpc.borncenter[0],
									nnpc.borncenter[1]), FGUIUtils.GetStringByLangID(nnpc.name));
						}
						break;
					case RingTaskType.BattleConter:
						ConfigSceneVO scenetask = ConfigSceneMgr.Ins.getVO(Config.wayfinding[0]);
						sb.AppendFormat(content, string.Format("{0}({1},{2})",
							FGUIUtils.GetStringByLangID(scenetask.name),
							 Config.wayfinding[1], Config.wayfinding[2]),
							Config.frequency);
						break;
					default:
						Log.ZeroError("未知任务类型!");
						break;
				}
			}
			catch (Exception e)
			{
				if (Config!=null)
				{
					Log.ZeroError("任务数据异常任务id=" + Config.id);
				}
				else
				{
					Log.ZeroError("任务数据异常,找不到任务id");
				}
			}
			taskDesc= sb.ToString();
			return taskDesc;
		}
	}
}
