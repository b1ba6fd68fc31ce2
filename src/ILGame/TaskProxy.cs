/*
 * Client-side network proxy for NPC tasks: it sends main-line, daily, ring-task, pet-feeding and
 * quiz requests on the game TCP channel. It routes twelve acknowledgement types into TaskModel
 * updates, NPC dialog windows or game events. Each request is serialized here with
 * ProtobufSerializer and the buffer is sent through TcpNetworkMgr. Init must run before
 * acknowledgements are handled, and Destroy unregisters the same twelve protocol ids. Several
 * handlers update TaskModel and then call SetGather, and the quiz handlers store their data before
 * raising events so listeners read the new state.
 */
using GameStone;
using HiSocket.Common;
using HiSocket.Message;
using BrinoVex;
using Zero;
using ProtoVO;

namespace ILGame
{
    public class TaskProxy : BaseProxy
    {
        public override void Init()
        {
            // Handlers are keyed by protocol id; Destroy removes the same twelve ids, so add and
            // remove them in pairs.
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskStart, ResNpcTaskStart);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskResult, ResNpcTaskResult);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskListRefsh, ResNpcTaskListRefsh);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcSigleTaskState, ResNpcSigleTaskState);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskStateList, ResNpcTaskStateList);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskCompletedList, ResNpcTaskCompletedList);
            Add(TcpType.TcpGame, (int)PBProtocol.AckTaskCanDo, ResTaskCanDo);
            Add(TcpType.TcpGame, (int)PBProtocol.AckDayTasks, ResDayTasks);
            Add(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskEvent, ResNpcTaskEvent);
            Add(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckNpcQuestions, onQuestionResult);
            Add(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckNpcAnswer, onAnswerResult);
            Add(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckRunRingNpcTalkStart,  onAckRunRingNpcTalkStart);
        }
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskStart);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskResult);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskListRefsh);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcSigleTaskState);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskStateList);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskCompletedList);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckTaskCanDo);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckDayTasks);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckNpcTaskEvent);
            Remove(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckNpcQuestions);
            Remove(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckNpcAnswer);
            Remove(TcpType.TcpGame, (int)ProtoVO.PBProtocol.AckRunRingNpcTalkStart);
        }
        /// <summary>
        /// 任务继续的请求
        /// </summary>
        public void ReqNpcTaskRest(int taskId)
        {
            ReqNpcTaskRest msg = new ReqNpcTaskRest();           
            msg.TaskId = taskId;
            // Every request follows the same steps: fill the message, serialize it with its
            // protocol id, then send the buffer on TcpGame.
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskRest, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 发送任务开始
        /// </summary> 
        public void ReqNpcTaskStart(int npcId)
        {
            ReqNpcTaskStart msg = new ReqNpcTaskStart();
            // Only the NPC id is sent; AckNpcTaskStart, handled in ResNpcTaskStart, decides which
            // dialog opens.
            msg.NpcId = npcId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskStart, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 任务结束发送
        /// </summary>
        /// <param name="npcId"></param>
        /// <param name="configId"></param>
        public void ReqNpcTaskEnd(int npcId, int configId)
        {
            ReqNpcTaskEnd msg = new ReqNpcTaskEnd();
            msg.NpcId = npcId;
            msg.ConfigId = configId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskEnd, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 任务终止的发送
        /// </summary>
        /// <param name="npcId"></param>
        /// <param name="configId"></param>
        public void ReqNpcTaskStop(int npcId, int configId)
        {
            ReqNpcTaskStop msg = new ReqNpcTaskStop();
            msg.NpcId = npcId;
            msg.ConfigId = configId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskStop, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 玩家主动添加任务的请求
        /// </summary>
        /// <param name="taskId"></param>
        public void ReqNpcTaskAddToList(int taskId)
        {
            ReqNpcTaskAddToList msg = new ReqNpcTaskAddToList();
            msg.TaskId = taskId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskAddToList, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 单个任务状态的请求
        /// </summary>
        /// <param name="taskId"></param>
        public void ReqNpcSigleTaskState(int taskId)
        {
            ReqNpcSigleTaskState msg = new ReqNpcSigleTaskState();
            msg.TaskId = taskId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcSigleTaskState, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 请求任务列表
        /// </summary>
        public void ReqNpcTaskCompletedList()
        {
            ReqNpcTaskCompletedList msg = new ReqNpcTaskCompletedList();
            // Type is always 1 for this request; callers cannot choose another value.
            msg.Type = 1;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcTaskCompletedList, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 主线任务开始返回时
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskStart(ByteBuf buffer)
        {
            AckNpcTaskStart t_rAckNpcAddTask = HotProtobufSerializer.Deserialize<AckNpcTaskStart>(buffer);
            Log.Zero2("----------------主线任务开始返回--------------------");
            // Config id 0 together with a non-empty default main-line message opens a plain talk
            // view from the cached NPC data and animation id, then stops. Otherwise the chat view
            // opens by ConfigId, which can still be 0 when that message is empty.
            if (t_rAckNpcAddTask.ConfigId == 0 && !string.IsNullOrEmpty(HotSingleton<TaskModel>.Ins.NpcBaseData.nomalMainMsg))
            {
                HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatViewByCNVO(NpcChatType.TALK, HotSingleton<TaskModel>.Ins.NpcBaseData, HotSingleton<TaskModel>.Ins.NpcAniId);
                return;
            }
            Log.Zero2("----------------主线任务配置id="+t_rAckNpcAddTask.ConfigId);
            HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatViewByCTVO(t_rAckNpcAddTask.ConfigId);
        }
        /// <summary>
        /// 到主线任务结束的返回时
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskResult(ByteBuf buffer)
        {
            // The result is deserialized only to consume it; this handler just logs.
            AckNpcTaskResult t_rAckNpcAddTask = HotProtobufSerializer.Deserialize<AckNpcTaskResult>(buffer);
            Log.Zero2("----------------主线任务结束的返回--------------------");
        }
        /// <summary>
        /// 主线任务刷新状态的返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskListRefsh(ByteBuf buffer)
        {
            Log.Zero2("------------------主线任务状态的返回---------------------");
            AckNpcTaskListRefsh t_rAckNpcAddTask = HotProtobufSerializer.Deserialize<AckNpcTaskListRefsh>(buffer);
            // Completed config ids go to the model first, and SetGather runs afterwards so it sees
            // the new flags.
            HotSingleton<TaskModel>.Ins.SetDoingEventFlagList(t_rAckNpcAddTask.CompleteCofigIds);
            HotSingleton<TaskModel>.Ins.SetGather();

        }
        /// <summary>
        /// 单个任务状态的返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcSigleTaskState(ByteBuf buffer)
        {
            Log.Zero2("----------------返回单个主线任务状态-----------------");
            AckNpcSigleTaskState t_rAckNpcAddTask = HotProtobufSerializer.Deserialize<AckNpcSigleTaskState>(buffer);
            // A single task state is stored, then SetGather runs, in the same order as the list
            // refresh.
            HotSingleton<TaskModel>.Ins.SetTaskState(t_rAckNpcAddTask.NpcTaskState);
            HotSingleton<TaskModel>.Ins.SetGather();
        }
        /// <summary>
        /// 刷新主线任务列表的返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskStateList(ByteBuf buffer)
        {
            Log.Zero2("AckNpcTaskStateList--------------------更新主线任务列表---------------------");
            AckNpcTaskStateList taskData = HotProtobufSerializer.Deserialize<AckNpcTaskStateList>(buffer);
            // Passes how many state lists arrived before this one: 0 on the first ack, 1 on the
            // second, and so on. The increment comes after the model call so that the first list
            // is seen with 0.
            HotSingleton<TaskModel>.Ins.SetTaskDic(taskData.NpcTaskStates, resNpcTaskStateListCount);
            HotSingleton<TaskModel>.Ins.SetGather();
            resNpcTaskStateListCount++;
        }
        /// <summary>
        /// Counts the AckNpcTaskStateList messages handled by this proxy instance; Destroy does not
        /// reset it.
        /// </summary>
        private int resNpcTaskStateListCount = 0;
        /// <summary>
        /// 获取已经完成的后世任务列表
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskCompletedList(ByteBuf buffer)
        {
            Log.Zero2("-----------------返回已完成的主线任务列表--------------------");
            AckNpcTaskCompletedList msg = HotProtobufSerializer.Deserialize<AckNpcTaskCompletedList>(buffer);
            // Completed task ids go straight to SetEndTaskList with no following SetGather.
            HotSingleton<TaskModel>.Ins.SetEndTaskList(msg.CompleteTaskIds);
        }
        /// <summary>
        /// 任务继续
        /// </summary>
        public void ReqTaskRest(int taskId, int teamId)
        {
            ReqTaskRest msg = new ReqTaskRest();
            msg.TaskId = taskId;
            // Sends both the task id and the task team id.
            msg.TaskTeamId = teamId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqTaskRest, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 任务结束
        /// </summary>
        public void ReqTaskEnd(int taskId)
        {
            ReqTaskEnd msg = new ReqTaskEnd();
            msg.TaskId = taskId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqTaskEnd, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }

        /// <summary>
        /// 可提交、接取任务的返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResTaskCanDo(ByteBuf buffer)
        {
            AckTaskCanDo t_rAckTaskCando = HotProtobufSerializer.Deserialize<AckTaskCanDo>(buffer);
            // The doing, catchable and completed-team lists are passed together in one model call;
            // the log line is written only in the editor.
            HotSingleton<TaskModel>.Ins.SetQuestsData(t_rAckTaskCando.DoingTasks,
                t_rAckTaskCando.CanCatchTasks, t_rAckTaskCando.CompleteTaskTeamList);
            if (PathUtils.IsEditor)
                Log.Zero2("AckTaskCanDo");
        }
        private void ResDayTasks(ByteBuf buffer)
        {
            AckDayTasks t_rAckdayTaskCando = HotProtobufSerializer.Deserialize<AckDayTasks>(buffer);
            // The daily task entries are added through AddDayTaskDic; logging again happens only
            // in the editor.
            HotSingleton<TaskModel>.Ins.AddDayTaskDic(t_rAckdayTaskCando.PerciousTAs);
            if (PathUtils.IsEditor)
                Log.Zero2("AckDayTasks");
        }
        /// <summary>
        /// 对话事件结果返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResNpcTaskEvent(ByteBuf buffer)
        {
            AckNpcTaskEvent t_AckNpcTaskEvent = HotProtobufSerializer.Deserialize<AckNpcTaskEvent>(buffer);
            // Only the event Id from the acknowledgement is forwarded to the model.
            HotSingleton<TaskModel>.Ins.NpcTaskEvent(t_AckNpcTaskEvent.Id);
        }
        /// <summary>
        /// 挑战每日特殊玛露菲亚
        /// </summary>
        /// <param name="roleId"></param>
        public void ReqPerciousBattle(int roleId)
        {
            ReqPerciousBattle msg = new ReqPerciousBattle();
            // The roleId argument travels as the message's Id field.
            msg.Id = roleId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqPerciousBattle, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 取消每日玛雷菲亚权限
        /// </summary>
        /// <param name="type"></param>
        public void ReqDailyNpcCancel(int type)
        {
            ReqDailyNpcCancel msg = new ReqDailyNpcCancel();
            msg.Type = type;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqDailyNpcCancel, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 主角请玛雷菲亚吃东西
        /// </summary>
        /// <param name="itemIndex"></param>
        public void ReqPetEatItem(int itemIndex, int petId)
        {
            ReqPetEatItem msg = new ReqPetEatItem();
            msg.ItemIndex = itemIndex;
            msg.PetId = petId;
            // Logs the item index and pet id before sending.
            Zero.Log.Zero1("请玛雷菲亚吃东西index=" + itemIndex + " petId=" + petId);
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqPetEatItem, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 发送获取万古传说答题弹窗数据
        /// </summary>
        public void SendReqNpcQuestions()
        {
            // The message has no fields set; its acknowledgement is handled in onQuestionResult.
            ReqNpcQuestions msg = new ReqNpcQuestions();
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcQuestions, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        /// <summary>
        /// 返回万古传说答题弹窗数据
        /// </summary>
        /// <param name="buffer"></param>
        private void onQuestionResult(ByteBuf buffer)
        {

            AckNpcQuestions msg = HotProtobufSerializer.Deserialize<AckNpcQuestions>(buffer);
            // Stores the questions before raising NPC_QUESTION_RESULT, so listeners read the new
            // data.
            HotSingleton<TaskModel>.Ins.SetQuestions(msg);
            EventID.NPC_QUESTION_RESULT.gameEventNotifyAll();
        }
        /// <summary>
        /// 发送答题弹窗的选择答案
        /// </summary>
        /// <param name="questionId"></param>
        /// <param name="answerIndex"></param>
        public void SendReqNpcAnswer(int questionId, int answerIndex)
        {
            ReqNpcAnswer msg = new ReqNpcAnswer();
            // questionId goes into Id and answerIndex into Index; the outcome arrives in
            // onAnswerResult.
            msg.Id = questionId;
            msg.Index = answerIndex;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqNpcAnswer, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);

        }
        /// <summary>
        /// 返回答案选择的结果
        /// </summary>
        /// <param name="buffer"></param>
        private void onAnswerResult(ByteBuf buffer)
        {
            AckNpcAnswer msg = HotProtobufSerializer.Deserialize<AckNpcAnswer>(buffer);
            // Same store-then-notify order, for NPC_QUESTION_ANSWER_RESULT.
            HotSingleton<TaskModel>.Ins.SetAnswer(msg);
            EventID.NPC_QUESTION_ANSWER_RESULT.gameEventNotifyAll();
        }
         public void ReqRunRingNpcTalkEnd(int npcId, int taskId)
        {
            ReqRunRingNpcTalkEnd msg = new ReqRunRingNpcTalkEnd();
            msg.NpcId = npcId;
            msg.TaskId = taskId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqRunRingNpcTalkEnd, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }

        public void ReqRunRingNpcTalkStart(int npcId)
        {
            ReqRunRingNpcTalkStart msg = new ReqRunRingNpcTalkStart();
            // The reply is handled in onAckRunRingNpcTalkStart, which acts only if it matches the
            // current ring task.
            msg.NpcId = npcId;
            ByteBuf buf = ProtobufSerializer.Serialize((int)PBProtocol.ReqRunRingNpcTalkStart, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buf);
        }
        private void onAckRunRingNpcTalkStart(ByteBuf buffer)
        {
            AckRunRingNpcTalkStart ackMsg = HotProtobufSerializer.Deserialize<AckRunRingNpcTalkStart>(buffer);
            // An ack is ignored when there is no current ring task or when its TaskId differs from
            // the current TaskLibId. The null check must come first because the second test
            // dereferences CurrentRingTask.
            if (HotSingleton<TaskModel>.Ins.CurrentRingTask != null && HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.TaskLibId == ackMsg.TaskId)
            {
                // State true opens the ring-task chat and false opens the customized conversation,
                // both for the same TaskLibId.
                if (ackMsg.State)
                {
                    HotSingleton<NpcDialogMgr>.Ins.OpenNpcTaskChatByRingTaskVO(HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.TaskLibId);

                }
                else
                {

                    HotSingleton<NpcDialogMgr>.Ins.OpenNpcCustomizedConversation(HotSingleton<TaskModel>.Ins.CurrentRingTask.CurrentTask.TaskLibId);


                }

            }
        }
    }
}
