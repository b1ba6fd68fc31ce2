/*
 * Sends arena match requests to the game server and handles the replies. Home page data is stored
 * in ArenaModel and then announced by an event. Match state is stored on ArenaModel and either
 * opens ArenaMatchWindow or is broadcast to listeners. Match, cancel and reward replies show an
 * error tip when their code is non-zero. Init registers the reply handlers and Destroy removes the
 * same ones, so the two must be kept in step.
 */
using System;
using UnityEngine;
using HiSocket.Common;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class ArenaProxy : BaseProxy
    {
        public override void Init()
        {
            // Each handler is keyed by TcpType.TcpGame plus a protocol id. Destroy removes exactly
            // these five ids, so any handler added here must also be removed there.
            Add(TcpType.TcpGame, (int)PBProtocol.AckArenaHomePage, onAckHomePage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckArenaMatch, onAckArenaMatch);
            Add(TcpType.TcpGame, (int)PBProtocol.AckArenaGetReward, onAckGetReward);
            Add(TcpType.TcpGame, (int)PBProtocol.AckArenaMatchState, onAckArenaMatchState);
            Add(TcpType.TcpGame, (int)PBProtocol.AckArenaCancelMatch, onAckArenaCancelMatch);
        }

       
        public override void Destroy()
        {
            Remove(TcpType.TcpGame, (int)PBProtocol.AckArenaHomePage);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckArenaMatch);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckArenaGetReward);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckArenaMatchState);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckArenaCancelMatch);
        }

        /// <summary>
        /// rankMacthType goes out as Type and pvpType as ArenaType. The reply is not returned here;
        /// it arrives later through onAckHomePage.
        /// </summary>
        public void ReqHomePage(int rankMacthType , int pvpType)
        {
            ReqArenaHomePage req = new ReqArenaHomePage();
            req.Type = rankMacthType;
            req.ArenaType = pvpType;
            NetUtil.Send(PBProtocol.ReqArenaHomePage, req);
            Log.Zero2("请求排位赛页面++++++" + rankMacthType);
        }

        public void ReqMatch()
        {
            ReqArenaMatch req = new ReqArenaMatch();
            NetUtil.Send(PBProtocol.ReqArenaMatch, req);
            Log.Zero2("请求匹配++++++");
        }

        public void ReqArenaCancelMatch()
        {
            ReqArenaCancelMatch req = new ReqArenaCancelMatch();
            NetUtil.Send(PBProtocol.ReqArenaCancelMatch, req);
            Log.Zero2("取消匹配++++++");
        }

        /// <summary>
        /// configid, type and pvpType map to ConfigId, Type and ArenaType. The result comes back
        /// through onAckGetReward.
        /// </summary>
        public void ReqGetReward(int configid ,int type,int pvpType)
        {
            ReqArenaGetReward req = new ReqArenaGetReward();
            req.ConfigId = configid;
            req.Type = type;
            req.ArenaType = pvpType;
            NetUtil.Send(PBProtocol.ReqArenaGetReward, req);
        }

        private void onAckHomePage(ByteBuf buffer)
        {
            AckArenaHomePage ack = HotProtobufSerializer.Deserialize<AckArenaHomePage>(buffer);
            // The model is set before the event fires, so Arena_RankMacth_Update listeners read
            // the new data.
            ArenaModel.Ins.SetData(ack);
            BrinoVex.EventID.Arena_RankMacth_Update.gameEventNotifyAll();
        }

        private void onAckArenaMatch(ByteBuf buffer)
        {
            AckArenaMatch ack = HotProtobufSerializer.Deserialize<AckArenaMatch>(buffer);
            // A zero code does nothing here. In this class the match state changes only through
            // onAckArenaMatchState and a successful cancel.
            if(ack.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(ack.Code);
            }
        }

        private void onAckArenaMatchState(ByteBuf buffer)
        {
            AckArenaMatchState ack = HotProtobufSerializer.Deserialize<AckArenaMatchState>(buffer);
            updateArenaMatchState(ack.State);
        }

        /// <summary>
        /// The state is written to ArenaModel first, so any window or listener notified below can
        /// read it from the model.
        /// </summary>
        void updateArenaMatchState(int state)
        {
            ArenaModel.Ins.state = state;
            if (!Singleton<WindowManager>.Instance.IsOpenWindow("ArenaMatchWindow"))
            {
                // With the window closed, card and cancel states do not open it. For example, a
                // successful cancel with no window open only updates the model and fires
                // Arena_MacthState_Update.
                if(state != (int)MatchState.card && state != (int)MatchState.cancel)
                {
                    WindowManager.Instance.Open<ArenaMatchWindow>(state);
                }
            }
            else
            {
                BrinoVex.EventID.Arena_RankMacthState_Update.gameEventNotifyAll(state);
            }
            // Fires for every state, whether or not the window was opened or notified above.
            BrinoVex.EventID.Arena_MacthState_Update.gameEventNotifyAll(state);
        }

        private void onAckArenaCancelMatch(ByteBuf buffer)
        {
            AckArenaCancelMatch ack = HotProtobufSerializer.Deserialize<AckArenaCancelMatch>(buffer);
            if (ack.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(ack.Code);
                // On failure the stored state is left unchanged.
                return;
            }
            updateArenaMatchState((int)MatchState.cancel);
        }

        private void onAckGetReward(ByteBuf buffer)
        {
            AckArenaGetReward ack = HotProtobufSerializer.Deserialize<AckArenaGetReward>(buffer);
            // Success has no further effect here; only a non-zero code is surfaced.
            if (ack.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(ack.Code);
            }
         
        }
    }
}
