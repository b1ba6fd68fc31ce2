/*
 * Requests and receives ranking lists: a general ranking chosen by RankingType, a pet ranking by
 * config id and a family ranking by type. Only the general reply is stored, in RankingModel,
 * before its event fires. The pet and family replies are passed straight to their events.
 */
using System;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using UnityEngine;
using BrinoVex;
using ProtoDll = ProtoVO;

namespace ILGame
{
    /// <summary>
    /// 排行榜
    /// </summary>
    public class RankingProxy : BaseProxy
    {
        public override void Init()
        {
            // General rankings arrive on 601, pet rankings on 603 and family rankings on 605. The
            // matching requests are sent through ReqRank and under 602 and 604.
            Add(TcpType.TcpGame, 603, ResAckPetRank);
            Add(TcpType.TcpGame, 601, onAckRank);
            Add(TcpType.TcpGame, 605, ResAckFamilyRank);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 603);
            Remove(TcpType.TcpGame, 601);
            Remove(TcpType.TcpGame, 605);
        }

        /// <summary>
        /// 基础信息请求
        /// </summary>
        public void ReqRank(RankingType rankType, bool isCrossService = false)
        {
            // The enum is cast to int for Type, so a RankingType member with value 3 is sent as 3.
            // Unlike the other requests, this one goes through NetUtil.Send with
            // PBProtocol.ReqRank rather than an explicit id.
            var req = new ReqRank();
            req.Type = (int)rankType;
            req.IsCross = isCrossService;
            NetUtil.Send(PBProtocol.ReqRank, req);
            Zero.Log.Zero1("请求共用排行榜数据@@@@@@@@@@@" + rankType);
        }

        /// <summary>
        /// 基础信息返回
        /// </summary>
        private void onAckRank(ByteBuf byteBuf)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckRank>(byteBuf);
            // The model is updated before RANK_UPDATE fires, and the event carries only
            // ackPrefab.Type. Listeners therefore read the list from RankingModel, and reversing
            // these two lines would hand them the previous list.
            HotSingleton<RankingModel>.Ins.UpdateRankInfo(ackPrefab);
            EventID.RANK_UPDATE.gameEventNotifyAll(ackPrefab.Type);
            Zero.Log.Zero1("排行榜数据返回" + ackPrefab.Type);
        }

        /// <summary>
        /// 宠物排行榜返回
        /// </summary>
        private void ResAckPetRank(ByteBuf byteBuf)
        {
            var data = HotProtobufSerializer.Deserialize<AckPetRank>(byteBuf);
            Zero.Log.Zero1("收到宠物榜单的回调");
            EventID.RANK_PET_UPDATE.gameEventNotifyAll(data);
        }

        /// <summary>
        /// 请求宠物排行榜
        /// </summary>
        public void ReqPetRank(int configId)
        {
            var data = new ReqPetRank();
            data.ConfigId = configId;
            // The pet and family requests pass true as Serialize's second argument, where the
            // quarterly proxy passes false.
            var byteBuf = ProtobufSerializer.Serialize(602, true, data);
            Zero.Log.Zero1("请求查看宠物榜单configId=" + configId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        /// <summary>
        /// 请求家族排行榜
        /// </summary>
        public void ReqFamilyRank(int type)
        {
            var data = new ReqFamilyRank();
            data.Type = type;
            var byteBuf = ProtobufSerializer.Serialize(604, true, data);
            Zero.Log.Zero1("请求家族排行榜type=" + type);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, byteBuf);
        }

        /// <summary>
        /// 家族排行榜返回
        /// </summary>
        private void ResAckFamilyRank(ByteBuf byteBuf)
        {
            // Decodes the family ranking and sends the whole message to RANK_FamilyBATTLE_UPDATE
            // without storing it.
            var data = HotProtobufSerializer.Deserialize<AckFamilyRank>(byteBuf);
            Zero.Log.Zero1("收到家族排行榜的回调");
            EventID.RANK_FamilyBATTLE_UPDATE.gameEventNotifyAll(data);
        }
    }
}
