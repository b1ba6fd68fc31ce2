using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// What a click on an NPC does, and the opening of NpcTaskChatWindow for each kind of talk
    /// (the TaskParams that each NpcChatType reads).
    /// </summary>
    class NpcDialogMgr : HotSingleton<NpcDialogMgr>
    {
        /// <summary>
        /// The NPC is kept in TaskModel for the server's task replies. An NPC with a chat menu
        /// (shopNpcId) shows it; a ring task's NPC and any other NPC ask the server first, unless a
        /// task of this NPC is in progress (GetQuest opens its talk).
        /// </summary>
        public void NpcLogic(Thing thing)
        {
            if (thing == null || thing.mData == null) return;
            BaseData npc = thing.mData;
            TaskModel taskModel = HotSingleton<TaskModel>.Ins;
            taskModel.NpcBaseData = npc;
            taskModel.NpcAniId = npc.ainId;
            if (HotSingleton<ConfigNpcChatMgr>.Ins.getVO(npc.shopNpcId) != null)
            {
                OpenNpcTaskChatViewByCNCV(npc, npc.ainId);
            }
            else if (taskModel.CheckRingExtra(npc.npcID))
            {
                HotSingleton<ProxyMgr>.Ins.taskProxy.ReqRunRingNpcTalkStart(npc.npcID);
            }
            else if (taskModel.GetQuest(npc.npcID) == -1)
            {
                HotSingleton<ProxyMgr>.Ins.taskProxy.ReqNpcTaskStart(npc.npcID);
            }
        }

        /// <summary>The NPC's chat menu (ConfigNpcChat row shopNpcId).</summary>
        public void OpenNpcTaskChatViewByCNCV(BaseData npc, int aniId)
        {
            var chat = HotSingleton<ConfigNpcChatMgr>.Ins.getVO(npc.shopNpcId);
            open(new TaskParams(NpcChatType.DIG, npc.roleName, aniId, npc.npcID, chat, shopNpcId: npc.shopNpcId) { Dir = npc.dir, NpcRoleId = npc.roleId, RoleName = npc.roleName });
        }

        /// <summary>The NPC's own line (its normal main message).</summary>
        public void OpenNpcTaskChatViewByCNVO(NpcChatType chatType, BaseData npc, int aniId)
        {
            open(new TaskParams(chatType, npc.roleName, aniId, npc.npcID, content: npc.nomalMainMsg) { Dir = npc.dir, NpcRoleId = npc.roleId, RoleName = npc.roleName });
        }

        /// <summary>The main-line task step that the server started at the current NPC.</summary>
        public void OpenNpcTaskChatViewByCTVO(int configId)
        {
            BaseData npc = HotSingleton<TaskModel>.Ins.NpcBaseData;
            var taskVo = HotSingleton<ConfigTaskMgr>.Ins.getVO(configId);
            open(new TaskParams(NpcChatType.MAIN_LINE, npc.roleName, HotSingleton<TaskModel>.Ins.NpcAniId, npc.npcID, taskVo: taskVo, taskId: configId) { Dir = npc.dir });
        }

        /// <summary>The talk of a task in progress at the current NPC.</summary>
        public void OpenNpcTaskChatViewForMetempsychosis(int taskId)
        {
            BaseData npc = HotSingleton<TaskModel>.Ins.NpcBaseData;
            open(new TaskParams(NpcChatType.METERMPSYCHOSIS, npc.roleName, HotSingleton<TaskModel>.Ins.NpcAniId, npc.npcID, taskId: taskId) { Dir = npc.dir });
        }

        /// <summary>The ring task's dialogue; its end is reported when the player confirms.</summary>
        public void OpenNpcTaskChatByRingTaskVO(int taskLibId)
        {
            var vo = HotSingleton<ConfigTaskLibraryMgr>.Ins.getVO(taskLibId);
            var npcVo = HotSingleton<ConfigNpcMgr>.Ins.getVO(vo.taskNpcID);
            open(new TaskParams(NpcChatType.DIALOG, FGUIUtils.GetStringByLangID(npcVo.name), npcVo.graphicname, vo.taskNpcID, taskId: taskLibId, eventId: vo.dialog,
                callBack: () => HotSingleton<ProxyMgr>.Ins.taskProxy.ReqRunRingNpcTalkEnd(vo.taskNpcID, taskLibId)));
        }

        /// <summary>The ring task's NPC when the task can't be handed in yet: its description.</summary>
        public void OpenNpcCustomizedConversation(int taskLibId)
        {
            var vo = HotSingleton<ConfigTaskLibraryMgr>.Ins.getVO(taskLibId);
            var npcVo = HotSingleton<ConfigNpcMgr>.Ins.getVO(vo.taskNpcID);
            open(new TaskParams(NpcChatType.CUSTOMIZED, FGUIUtils.GetStringByLangID(npcVo.name), npcVo.graphicname, vo.taskNpcID, taskId: taskLibId,
                content: FGUIUtils.GetStringByLangID(vo.description)));
        }

        /// <summary>A ConfigDialogue row's lines, each naming its speaker.</summary>
        public void OpenDialogByConfigDialogue(int dialogueId)
        {
            TaskModel taskModel = HotSingleton<TaskModel>.Ins;
            int aniId = taskModel.NpcAniId != 0 ? taskModel.NpcAniId : HotSingleton<PlayerModel>.Ins.GetPlayerAnimId();
            open(new TaskParams(NpcChatType.DIALOG, "", aniId, 0, eventId: dialogueId));
        }

        private void open(TaskParams taskParams)
        {
            Singleton<WindowManager>.Instance.Open<NpcTaskChatWindow>(taskParams);
        }
    }
}
