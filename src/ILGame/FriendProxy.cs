/*
 * Handles the friend feature over the game TCP connection. Each public Req method builds a
 * protobuf request, serializes it under a numeric message id and sends it on TcpType.TcpGame.
 * Replies come back asynchronously to the private Res handlers that Init pairs with their ids.
 * Those handlers deserialize the reply and write it into the FriendModel singleton, which is the
 * only state they share. Init must run before any reply can reach these handlers, and Destroy
 * removes the same pairings.
 */
using System;
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;
namespace ILGame
{
    public class FriendProxy : BaseProxy
    {
        /// <summary>
        /// Each request id here is one below its reply id, for example 2401 gets 2402 and 2407 gets
        /// 2408. Two ids break this pattern: the mark request 2411 has no reply registered, and
        /// 2414 has a handler but no request method in this class.
        /// </summary>
        public override void Init()
        {
            //回复好友信息			
            Add(TcpType.TcpGame, 2402, ResFriendInfoList);
            //回复好友申请列表 
            Add(TcpType.TcpGame, 2404, ResFriendApplyList);
            //回复好友操作
            Add(TcpType.TcpGame, 2408, ResFriendOp);
            //回复黑名单操作
            Add(TcpType.TcpGame, 2410, ResFriendBlackList);
            //修改好友验证状态返回
            Add(TcpType.TcpGame, 2413, ResChangeVerifyState);
            Add(TcpType.TcpGame, 2414, ResFriendOnlineStatus);
        }

        /// <summary>
        /// Removes exactly the six ids that Init adds. An id added to Init must also be added here
        /// so that its handler does not stay paired after the proxy is destroyed.
        /// </summary>
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 2402);
            Remove(TcpType.TcpGame, 2404);
            Remove(TcpType.TcpGame, 2408);
            Remove(TcpType.TcpGame, 2410);
            Remove(TcpType.TcpGame, 2413);
            Remove(TcpType.TcpGame, 2414);
        }

        //请求好友列表信息
        public void ReqFriendInfoList()
        {
            ReqFriendInfoList para = new ReqFriendInfoList();
            // The request is empty and the method returns right after sending. The friend list
            // arrives later through ResFriendInfoList, not as a return value.
            ByteBuf buff = ProtobufSerializer.Serialize(2401, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //返回好友列表信息
        //好友数据信息
        void ResFriendInfoList(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckFriendInfoList>(buffer);
            //记录数据
            FriendModel.Ins.SetFriendInfo(ack);
            Log.Zero2("+++++++返回好友列表+++++++");
        }

        // 请求好友申请列表
        public void ReqFriendApplyList()
        {
            ReqFriendApplyList para = new ReqFriendApplyList();
            ByteBuf buff = ProtobufSerializer.Serialize(2403, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //返回好友申请列表
        void ResFriendApplyList(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckFriendApplyList>(buffer);
            FriendModel.Ins.SetApplyPlayerInfo(ack);
            Log.Zero2("+++++++返回好友申请列表++++++");
        }

        /// <summary>
        /// Wraps a single target into a one-item list so that single and batch operations take the
        /// same send path. The defaults, isBlack -1 and an empty msg, pass through unchanged to the
        /// request.
        /// </summary>
        public void ReqFriendOp(int roleId, int serverId, FriendOpType type, int isBlack = -1, string msg = "")
        {
            var pbFriendOp = new PBFriendOp();
            pbFriendOp.RoleId = roleId;
            pbFriendOp.ServerId = serverId;
            List<PBFriendOp> Friendlist = new List<PBFriendOp>();
            Friendlist.Add(pbFriendOp);
            ReqFriendOp(type, Friendlist, isBlack, msg);
        }

        // 好友操作请求
        public void ReqFriendOp(FriendOpType type, List<PBFriendOp> friendList, int isBlack = -1, string msg = "")
        {
            // A null or empty list returns without sending anything, so the caller gets no reply
            // and no error.
            if (friendList == null || friendList.Count == 0)
                return;
            var para = new ReqFriendOp();
            // The enum is cast to its integer value because the wire field is an int.
            para.Type = (int) type;
            para.IsBlack = isBlack;
            para.ExtraMsg = msg;
            // Items are copied one by one into OperatorList, and the caller's list is not kept.
            foreach (var item in friendList)
            {
                para.OperatorList.Add(item);
            }

            var buff = ProtobufSerializer.Serialize(2407, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //好友操作返回
        void ResFriendOp(ByteBuf buffer)
        {
            HotProtobufSerializer.Deserialize<AckFriendOp>(buffer);
        }

        //请求黑名单
        public void ReqFriendBlackList()
        {
            ReqFriendBlackList para = new ReqFriendBlackList();
            ByteBuf buff = ProtobufSerializer.Serialize(2409, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //回复黑名单列表
        void ResFriendBlackList(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckFriendBlackList>(buffer);
            FriendModel.Ins.SetFriendBlackInfo(ack);
            Log.Zero2("+++++++返回黑名单++++++");
        }

        //设置备注
        public void ReqFriendMark(int roleId, string name)
        {
            ReqFriendMark para = new ReqFriendMark();
            para.RoleId = roleId;
            para.MarkName = name;
            // No handler is registered for a reply to 2411, so any answer to a mark change is not
            // processed by this class.
            ByteBuf buff = ProtobufSerializer.Serialize(2411, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //修改好友验证状态请求
        public void ReqChangeVerifyState(int state)
        {
            ReqChangeVerifyState para = new ReqChangeVerifyState();
            para.State = state;
            ByteBuf buff = ProtobufSerializer.Serialize(2412, false, para);
            TcpNetworkMgr.Ins.Send(TcpType.TcpGame, buff);
        }

        //修改好友验证状态返回
        void ResChangeVerifyState(ByteBuf buffer)
        {
            var ack = HotProtobufSerializer.Deserialize<AckChangeVerifyState>(buffer);
            // The state is taken from the reply, not from the value passed to
            // ReqChangeVerifyState, so the model holds what the reply reports.
            FriendModel.Ins.VerifyState = ack.State;
        }

        //返回好友在线状态
        void ResFriendOnlineStatus(ByteBuf buffer)
        {
            // Id 2414 is handled even though no request method in this class pairs with it.
            var ack = HotProtobufSerializer.Deserialize<AckFriendOnlineStatus>(buffer);
            FriendModel.Ins.SetFriendOnlineStatus(ack);
        }
    }
}
