/*
 * Holds the data passed into NPC dialogue and task views, and the display data of a main-line
 * task. TaskParams bundles the chat type, NPC, task, callback and text options, most of them set
 * through one constructor with defaults. MainTask resolves its texts from config when it is built
 * from a server task state or from an id pair.
 */
using System.Collections.Generic;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;
using Object = UnityEngine.Object;

namespace ILGame
{
	public class TaskParams
	{
		public TaskParams(NpcChatType chatType, string npcName, int aniId, int npcId, ConfigNpcChatVO npcChatData = null,
			ConfigTaskVO taskVo = null, int taskId = -1, System.Action callBack = null, string content = "",int shopNpcId = -1,int eventId= -1,int npcRoleId = -1, string roleName = ""
		)
		{
			ChatType = chatType;
			NpcName = npcName;
			AniId = aniId;
			NpcId = npcId;
			NpcChatData = npcChatData;
			ShopNpcId = shopNpcId;
			EventId = eventId;
			Content = content;
			CallBack = callBack;
			TaskVo = taskVo;
			NpcRoleId = npcRoleId;
			TaskId = taskId;
			RoleName = roleName;
		}

		public NpcChatType ChatType { get; set; }
		public string NpcName { get; set; }
		public int TaskId { get; set; }
		public int AniId { get; set; }
		public int NpcId { get; set; }
		public int ShopNpcId { get; set; }
		public int EventId { get; set; }
		public int NpcRoleId { get; set; } 
		public string Content { get; set; }
		/// <summary>
		/// FightNpcId, Dir, NpcType, worldBossKillTeam and PlaceholderDic are not set by the
		/// constructor and must be assigned afterwards.
		/// </summary>
		public int FightNpcId { get; set; }
		public int Dir { get; set; }
		public ConfigNpcChatVO NpcChatData { get; set; }
		public ConfigTaskVO  TaskVo { get; set; }
		public System.Action CallBack { get; set; }

		public string RoleName;
		public NpcType NpcType; 
		public int worldBossKillTeam;	// 世界boss得分前几队奖励
		
		public Dictionary<string, string> PlaceholderDic { get; set; }
	}


	public class MainTask
	{
		/// <summary>
		/// Leaves the ids and texts unset and does no config lookup.
		/// </summary>
		public MainTask()
		{ 
		}

		public MainTask(PBNpcTaskState data)
		{
			Id = data.TaskId;
			GoingId = data.GoingEvnetId;
			Init();
		}
		public MainTask(int id, int goingId)
		{
			Id = id;
			GoingId = goingId;
			Init();
		}

		private void Init()
		{
			// The event config comes from GoingId and the panel config from Id; Desc and ColorName
			// pass through the colour filter, but Name does not.
			mTaskVO = ConfigTaskMgr.Ins.getVO(GoingId);
			mTaskpanelVO = ConfigTaskpanelMgr.Ins.getVO(Id);
			Name = FGUIUtils.FormatStringByLangID(mTaskpanelVO.taskName);
			Desc = ConfigColorMgr.Ins.StrFilter(FGUIUtils.FormatStringByLangID(mTaskVO.eventChat));
			// Braces in the filtered name are then swapped for square brackets, so {Main} becomes
			// [Main].
			ColorName = ConfigColorMgr.Ins.StrFilter(FGUIUtils.FormatStringByLangID(mTaskpanelVO.mainViewtaskName));
			
			//任务名称格式
			ColorName = ColorName.Replace("{", "[").Replace("}", "]");
		}

		public int Id { get; set; }
		public int GoingId { get; set; }
		public string Name { get; set; }
		public string Desc { get; set; }
		public string ColorName { get; set; }

		ConfigTaskVO mTaskVO;
		ConfigTaskpanelVO mTaskpanelVO; 
	}
	
	
}
