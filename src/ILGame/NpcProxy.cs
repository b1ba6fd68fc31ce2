/*
 * Sends NPC interaction requests over the game TCP link: challenge, treatment, augury, delivery,
 * events, record-point change, daily tasks and barbarian fights. Each request fills a protobuf
 * message, serializes it with ProtobufSerializer under its PBProtocol id, and sends it through
 * TcpNetworkMgr on TcpGame. Requests return nothing to the caller. Init registers eight reply
 * handlers, and Destroy removes the same eight ids.
 */
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class NpcProxy : BaseProxy
    {
        public override void Init()
        {
            // Keep this list and the list in Destroy in step; each reply added here needs its
            // Remove there.
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcAugur, ResNpcAugur);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcDelivery, ResNpcDelivery);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcChallenge, ResNpcChallenge);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcLeaveView, ResNpLeaveView);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcDeliveryCheck, ResNpcDeliveryCheck);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckNpcModifyBornPlace, ResNpcModifyBornPlace);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckTreasureBox, ResTreasureBox);
            Add(TcpType.TcpGame, (ushort)PBProtocol.AckTreasureBoxEffect, ResTreasureBoxEffect);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcAugur);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcDelivery);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcChallenge);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcLeaveView);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcDeliveryCheck);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckNpcModifyBornPlace);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckTreasureBox);
            Remove(TcpType.TcpGame, (ushort)PBProtocol.AckTreasureBoxEffect);
        }

        #region 挑战
        /// <summary>
        /// 请求NPC战斗
        /// </summary>
        public void ReqNpcChallenge(int fightId, int id)
        {
            // A new message is built per call, so no state is shared between requests.
            ReqNpcChallenge msg = new ReqNpcChallenge();
            // fightId goes into FightNpcId and id goes into Id, so argument order matters when
            // calling.
            msg.FightNpcId = fightId;
            msg.Id = id;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcChallenge, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        /// <summary>
        /// 请求NPC治疗
        /// </summary>
        public void ReqNpcTreatment(int npcId)
        {
            ReqNpcTreatment msg = new ReqNpcTreatment();
            msg.NpcId = npcId;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcTreatment, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        /// <summary>
        /// 请求NPC占卜
        /// </summary>
        public void ReqNpcAugur(int npcId)
        {
            ReqNpcAugur msg = new ReqNpcAugur();
            // This has the same shape as treatment and delivery: one NpcId field, then serialize
            // and send.
            msg.NpcId = npcId;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcAugur, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        /// <summary>
        /// 请求NPC传送
        /// </summary>
        public void ReqNpcDelivery(int npcId)
        {
            ReqNpcDelivery msg = new ReqNpcDelivery();
            msg.NpcId = npcId;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcDelivery, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        /// <summary>
        /// 请求NPC事件
        /// </summary>
        public void ReqNpcEvent(int npcId, int eventId)
        {
            ReqNpcEvent msg = new ReqNpcEvent();
            // The npcId parameter fills the message's Id field, not an NpcId field as in the other
            // NPC requests.
            msg.Id = npcId;
            msg.EventId = eventId;
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcEvent, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        /// <summary>
        /// 请求NPC传送检查
        /// </summary>
        public void ReqNpcDeliveryCheck(int npcId)
        {
        }

        /// <summary>
        /// 请求修改记录点NPC
        /// </summary>
        public void ReqNpcModifyBornPlace(int npcGameObjId)
        {
            ReqNpcModifyBornPlace msg = new ReqNpcModifyBornPlace();
            msg.NpcGameObjId = npcGameObjId;
            // The id is logged before sending, so the log shows it even if serialization fails.
            Log.Zero1("请求修改记录点npcGameObjId=" + npcGameObjId);
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcModifyBornPlace, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }
        #endregion

        #region 日常任务
        /*日常任务*/

        /// <summary>
        /// 请求领取日常任务
        /// </summary>
        public void ReqTakeDayTask(int id)
        {
            ReqTakeDayTask msg = new ReqTakeDayTask();
            msg.Id = id;
            // Only the task id is sent; the log records it before the message is serialized.
            Log.Zero1("请求领取日常任务,ID=" + id);
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqTakeDayTask, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }
        #endregion
        #region 野蛮入侵
        // 请求打野蛮NPC
        public void ReqNpcBarbaric(int id, bool isSure = false)
        {
            ReqNpcBarbaric msg = new ReqNpcBarbaric();
            msg.Id = id;
            // isSure defaults to false, and both id and isSure appear in the log line.
            msg.IsSure = isSure;
            Log.Zero1("请求打NPC,ID=" + id + " isSure=" + isSure);
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqNpcBarbaric, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }

        // 请求每日NPC战斗
        public void ReqDailyNpcBattle(long id, int type)
        {
            ReqDailyNpcBattle msg = new ReqDailyNpcBattle();
            // id is a long here, unlike the int ids of the other requests, and is copied into Id
            // unchanged. type is not included in the log line.
            msg.Id = id;
            msg.Type = type;
            Log.Zero1("请求打NPC,ID=" + id);
            ByteBuf sendData = ProtobufSerializer.Serialize((ushort)PBProtocol.ReqDailyNpcBattle, false, msg);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendData);
        }
        #endregion

        #region 接收

        private void ResNpcAugur(ByteBuf buffer)
        {
            AckNpcAugur msg = HotProtobufSerializer.Deserialize<AckNpcAugur>(buffer);
        }

        private void ResNpcDelivery(ByteBuf buffer)
        {
            AckNpcDelivery msg = HotProtobufSerializer.Deserialize<AckNpcDelivery>(buffer);
        }

        private void ResNpcChallenge(ByteBuf buffer)
        {
            AckNpcChallenge msg = HotProtobufSerializer.Deserialize<AckNpcChallenge>(buffer);
        }

        private void ResNpLeaveView(ByteBuf buffer)
        {
            AckNpcLeaveView msg = HotProtobufSerializer.Deserialize<AckNpcLeaveView>(buffer);
        }

        private void ResNpcDeliveryCheck(ByteBuf buffer)
        {
            // The log line comes before decoding, so it is written even when deserialization
            // throws.
            Log.Zero1("收到NPC传送返回");
            AckNpcDeliveryCheck msg = HotProtobufSerializer.Deserialize<AckNpcDeliveryCheck>(buffer);
        }

        private void ResNpcModifyBornPlace(ByteBuf buffer)
        {
            AckNpcModifyBornPlace msg = HotProtobufSerializer.Deserialize<AckNpcModifyBornPlace>(buffer);
        }

        private void ResTreasureBox(ByteBuf buffer)
        {
            AckTreasureBox msg = HotProtobufSerializer.Deserialize<AckTreasureBox>(buffer);
        }

        private void ResTreasureBoxEffect(ByteBuf buffer)
        {
            AckTreasureBoxEffect msg = HotProtobufSerializer.Deserialize<AckTreasureBoxEffect>(buffer);
        }
        #endregion
    }
}
