/*
 * Sends and receives the cross-server quarterly match and gold cup messages on the game TCP
 * channel. Init pairs each inbound message id with a private handler through Add, and Destroy
 * passes the same ids to Remove. Each public Req method builds a protobuf request, serializes it
 * under its own outbound id and sends it through TcpNetworkMgr, returning at once. The data comes
 * back through the handlers registered in Init. Each handler decodes its buffer, then either
 * raises an EventID with the decoded message or opens a window, or refreshes that window through
 * an event when it is already showing.
 */
using System;
using System.Linq;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using UnityEngine;
using BrinoVex;
using ProtoDll = ProtoVO;

namespace ILGame
{
    /// <summary>
    /// 季度赛请求类
    /// </summary>
    public class QuarterlyGameEventsProxy : BaseProxy
    {
        /// <summary>
        /// 协议接受初始化
        /// </summary>
        public override void Init()
        {
            // Only inbound ids are listed here; requests use different numbers. For example,
            // ReqQuarterChampion sends 3604, while ResAckQuarterChampion is registered on 3605.
            Add(TcpType.TcpGame, 3601, ResAckQuarterPlayerReport);
            Add(TcpType.TcpGame, 3603, ResAckQuarterTopEight);
            Add(TcpType.TcpGame, 3605, ResAckQuarterChampion);
            Add(TcpType.TcpGame, 3608, ResAckQuarterPointInfo);
            Add(TcpType.TcpGame, 3609, ResAckQuarterBattleResult);
            Add(TcpType.TcpGame, 3610, ResAckQuarterMatchInfo);
            Add(TcpType.TcpGame, 3611, ResAckQuarterSchedule);

            
            // Gold cup handlers sit in the 4081 to 4093 range, plus 6402 for vote info. No handler
            // is registered for the outbound ids 4086, 4092, 4094 or 6403.
            Add(TcpType.TcpGame, 4081, ResAckGoldCupPlayerReport);
            Add(TcpType.TcpGame, 4083, ResAckGoldCupTop);
            Add(TcpType.TcpGame, 4085, ResAckGoldCupChampion);
            Add(TcpType.TcpGame, 4087, ResAckGoldCupPointInfo);
            Add(TcpType.TcpGame, 4088, ResAckGoldCupBattleResult);
            Add(TcpType.TcpGame, 4089, ResAckGoldCupMatchInfo);
            Add(TcpType.TcpGame, 4090, ResAckGoldCupSchedule);
            Add(TcpType.TcpGame, 4093, ResAckGoldCupSignUpAgree);
            Add(TcpType.TcpGame, 6402, ResAckGoldCupVoteInfo);

        }

        /// <summary>
        /// 协议注销
        /// </summary>
        public override void Destroy()
        {
            // Lists exactly the ids added in Init. When a handler is added there, its id has to
            // appear here too, or Destroy will leave it untouched.
            Remove(TcpType.TcpGame, 3601);
            Remove(TcpType.TcpGame, 3603);
            Remove(TcpType.TcpGame, 3605);
            Remove(TcpType.TcpGame, 3608);
            Remove(TcpType.TcpGame, 3609);
            Remove(TcpType.TcpGame, 3610);
            Remove(TcpType.TcpGame, 3611);
            
            
            Remove(TcpType.TcpGame, 4081);
            Remove(TcpType.TcpGame, 4083);
            Remove(TcpType.TcpGame, 4085);
            Remove(TcpType.TcpGame, 4087);
            Remove(TcpType.TcpGame, 4088);
            Remove(TcpType.TcpGame, 4089);
            Remove(TcpType.TcpGame, 4090);
            Remove(TcpType.TcpGame, 4093);
            Remove(TcpType.TcpGame, 6402);
    
        }

        
        #region 跨服赛季度赛

        /// <summary>
        /// 跨服赛季度赛我的战报
        /// </summary>
        public void ReqQuarterPlayerReport()
        {
            // Every request follows the same steps: build the message, serialize it with its id
            // and false as the second argument, and send the buffer on TcpType.TcpGame. This
            // request carries no fields.
            ReqQuarterPlayerReport reqPrefab = new ReqQuarterPlayerReport();

            Zero.Log.Zero1("请求我的战报");
            
            // Goes out as 3607, while the report itself is handled by ResAckQuarterPlayerReport on
            // 3601.
            ByteBuf sendBf = ProtobufSerializer.Serialize(3607, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }

        /// <summary>
        /// 收到季度赛我的战报
        /// </summary>
        private void ResAckQuarterPlayerReport(ByteBuf buffer)
        {
            // Decodes the buffer as AckQuarterPlayerReport and hands the whole message to
            // Quarterly_MyRecord_Update. The handler stores nothing itself.
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterPlayerReport>(buffer);

            EventID.Quarterly_MyRecord_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回我的战报");
        }

        /// <summary>
        /// 跨服赛季度赛赛程八强
        /// </summary>
        public void ReqQuarterTopEight()
        {
            ReqQuarterTopEight reqPrefab = new ReqQuarterTopEight();

            Zero.Log.Zero1("请求跨服赛程八强");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(3602, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        /// <summary>
        /// 收到季度赛赛程八强
        /// </summary>
        private void ResAckQuarterTopEight(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterTopEight>(buffer);

            // The top eight go to Quarterly_Schedule_Update. The full schedule from
            // ResAckQuarterSchedule goes to the separate Quarterly_SchedulePandect_Update, so a
            // view that needs both must listen to both.
            EventID.Quarterly_Schedule_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回跨服赛程八强");
        }

        /// <summary>
        /// 跨服赛季度赛历届冠军
        /// </summary>
        public void ReqQuarterChampion()
        {
            ReqQuarterChampion reqPrefab = new ReqQuarterChampion();

            Zero.Log.Zero1("请求历届冠军");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(3604, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        /// <summary>
        /// 收到季度赛历届冠军
        /// </summary>
        private void ResAckQuarterChampion(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterChampion>(buffer);

            EventID.Quarterly_Champoin_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回历届冠军");
        }
       
        /// <summary>
        /// 跨服赛季度赛进入战场
        /// </summary>
        public void ReqQuarterEnter()
        {
            // Sends 3606 with an empty request. No handler in this class is named for an enter
            // reply.
            ReqQuarterEnter reqPrefab = new ReqQuarterEnter();

            Zero.Log.Zero1("请求进入战场");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(3606, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }

        /// <summary>
        /// 跨服赛季度赛积分
        /// </summary>
        private void ResAckQuarterPointInfo(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterPointInfo>(buffer);
            
            // The window is either refreshed or opened. If QuarterlyGameIntegralWindow is already
            // showing, the points go to it through Quarterly_Integral_Update; otherwise the window
            // is opened with the message as its argument. A reply that arrives while the window is
            // open does not call Open again.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<QuarterlyGameIntegralWindow>())
            {
                EventID.Quarterly_Integral_Update.gameEventNotifyAll(ackPrefab);                
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<QuarterlyGameIntegralWindow>(ackPrefab);
            }
            
            Zero.Log.Zero1("收到季度赛积分信息");
        }
        
        /// <summary>
        /// 跨服赛季度赛战斗结果
        /// </summary>
        private void ResAckQuarterBattleResult(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterBattleResult>(buffer);
            
            // Opens QuarterlyGameBattleCloseWindow for every result, without the open check used
            // by the points and match handlers.
            Singleton<WindowManager>.Instance.Open<QuarterlyGameBattleCloseWindow>(ackPrefab);

            Zero.Log.Zero1("收到季度赛战斗结果");
        }

        /// <summary>
        /// 跨服赛季度赛匹配信息
        /// </summary>
        private void ResAckQuarterMatchInfo(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterMatchInfo>(buffer);
            
            // Makes the same open-or-refresh choice as the points handler, here for
            // QuarterlyGameMatchWindow and Quarterly_Match_Update.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<QuarterlyGameMatchWindow>())
            {
                EventID.Quarterly_Match_Update.gameEventNotifyAll(ackPrefab);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<QuarterlyGameMatchWindow>(ackPrefab);
            }
            
            Zero.Log.Zero1("收到季度赛匹配信息");
        }

        /// <summary>
        /// 跨服赛季度赛赛程总览
        /// </summary>
        private void ResAckQuarterSchedule(ByteBuf buffer)
        {
            // Handles 3611, the overview that ReqQuarterSchedule asks for under 3612. It passes
            // the message on unchanged and writes no log line.
            var ackPrefab = HotProtobufSerializer.Deserialize<AckQuarterSchedule>(buffer);
            
            EventID.Quarterly_SchedulePandect_Update.gameEventNotifyAll(ackPrefab);
        }
        
        /// <summary>
        /// 跨服赛季度赛赛程总览
        /// </summary>
        public void ReqQuarterSchedule()
        {
            ReqQuarterSchedule reqPrefab = new ReqQuarterSchedule();

            Zero.Log.Zero1("请求季度赛赛程总览");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(3612, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }

        #endregion


        #region 跨服赛金杯赛

        /// <summary>
        /// 跨服赛金杯赛我的战报
        /// </summary>
        public void ReqGoldCupPlayerReport()
        {
            ReqGoldCupPlayerReport reqPrefab = new ReqGoldCupPlayerReport();

            Zero.Log.Zero1("请求金杯赛我的战报");
            
            // Goes out as 4080. ResAckGoldCupPlayerReport handles 4081 and raises
            // GoldCup_MyRecord_Update.
            ByteBuf sendBf = ProtobufSerializer.Serialize(4080, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }

        /// <summary>
        /// 收到金杯赛我的战报
        /// </summary>
        private void ResAckGoldCupPlayerReport(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupPlayerReport>(buffer);

            EventID.GoldCup_MyRecord_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回金杯赛我的战报");
        }

        /// <summary>
        /// 跨服赛金杯赛跨服赛程32强
        /// </summary>
        public void ReqGoldCupTop()
        {
            // Asks for the 32-place bracket under 4082. It arrives on 4083 and goes to
            // GoldCup_Schedule_Update, which is separate from the overview event raised by
            // ResAckGoldCupSchedule.
            ReqGoldCupTop reqPrefab = new ReqGoldCupTop();

            Zero.Log.Zero1("请求金杯赛跨服赛程32强");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(4082, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        /// <summary>
        /// 收到金杯赛跨服赛程32强
        /// </summary>
        private void ResAckGoldCupTop(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupTop>(buffer);

            EventID.GoldCup_Schedule_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回金杯赛跨服赛程32强");
        }

        /// <summary>
        /// 跨服赛金杯赛历届冠军
        /// </summary>
        public void ReqGoldCupChampion()
        {
            ReqGoldCupChampion reqPrefab = new ReqGoldCupChampion();

            Zero.Log.Zero1("请求金杯赛历届冠军");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(4084, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        /// <summary>
        /// 收到金杯赛历届冠军
        /// </summary>
        private void ResAckGoldCupChampion(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupChampion>(buffer);

            EventID.GoldCup_Champoin_Update.gameEventNotifyAll(ackPrefab);

            Zero.Log.Zero1("返回金杯赛历届冠军");
        }
       
        /// <summary>
        /// 跨服赛金杯赛进入战场
        /// </summary>
        public void ReqGoldCupEnter()
        {
            // Sends 4086 with no fields, the gold cup counterpart of ReqQuarterEnter.
            ReqGoldCupEnter reqPrefab = new ReqGoldCupEnter();

            Zero.Log.Zero1("请求金杯赛进入战场");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(4086, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        /// <summary>
        /// Sends a sign-up under 4092 with voteType copied into VoteType. Callers that omit the
        /// argument send 0. Sign-up confirmations are handled by ResAckGoldCupSignUpAgree on 4093.
        /// </summary>
        public void ReqGoldCupSignUp(int voteType = 0)
        {
            ReqGoldCupSignUp reqPrefab = new ReqGoldCupSignUp();
            reqPrefab.VoteType = voteType;

            Zero.Log.Zero1("请求金杯赛报名");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(4092, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }
        
        private void ResAckGoldCupSignUpAgree(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupSignUpAgree>(buffer);

            Zero.Log.Zero1("收到夺金杯报名信息");

            // Any PvpType other than 1 sets DungeonModel.voteState to true. For example, PvpType 0
            // or 2 sets it, while PvpType 1 leaves it as it was. Nothing in this class sets it
            // back to false.
            if (ackPrefab.PvpType != 1)
            {
                HotSingleton<DungeonModel>.Ins.voteState = true;
            }
      
            // The tip window then gets the usual open-or-refresh: GoldCup_TeamAgreetips_Update if
            // it is open, Open with the message if not. This step runs whatever the PvpType was.
            if(Singleton<WindowManager>.Instance.IsOpenWindow<GlodCupTeamAgreetipsWindow>())
                EventID.GoldCup_TeamAgreetips_Update.gameEventNotifyAll(ackPrefab);
            else
                Singleton<WindowManager>.Instance.Open<GlodCupTeamAgreetipsWindow>(ackPrefab);
        }
        
        /// <summary>
        /// //夺金杯报名确认
        /// </summary>
        /// <param name="state">state == 1 同意 0 拒绝</param>
        public void ReqGoldCupSignUpAgree(int state, int voteType)
        {
            // State and VoteType are copied as given, with no range check, so any int the caller
            // passes is sent under 4094.
            ReqGoldCupSignUpAgree reqPrefab = new ReqGoldCupSignUpAgree();
            reqPrefab.State = state;
            reqPrefab.VoteType = voteType;

            Zero.Log.Zero1("同意或者拒绝报名state=" + state + " voteType=" + voteType);
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(4094, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }

        /// <summary>
        /// 跨服赛金杯赛积分
        /// </summary>
        private void ResAckGoldCupPointInfo(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupPointInfo>(buffer);
            
            // Uses the same QuarterlyGameIntegralWindow as the quarterly points handler, but the
            // refresh goes through GoldCup_Integral_Update. Only listeners of that event see gold
            // cup points while the window is open.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<QuarterlyGameIntegralWindow>())
            {
                EventID.GoldCup_Integral_Update.gameEventNotifyAll(ackPrefab);                
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<QuarterlyGameIntegralWindow>(ackPrefab);
            }
            
            Zero.Log.Zero1("收到金杯赛积分信息");
        }
        
        /// <summary>
        /// 跨服赛金杯赛战斗结果
        /// </summary>
        private void ResAckGoldCupBattleResult(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupBattleResult>(buffer);
            
            // Opens the shared QuarterlyGameBattleCloseWindow with the gold cup result, again with
            // no open check.
            Singleton<WindowManager>.Instance.Open<QuarterlyGameBattleCloseWindow>(ackPrefab);

            Zero.Log.Zero1("收到金杯赛战斗结果");
        }

        /// <summary>
        /// 跨服赛金杯赛匹配信息
        /// </summary>
        private void ResAckGoldCupMatchInfo(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupMatchInfo>(buffer);
            
            // Shares QuarterlyGameMatchWindow with the quarterly flow. While the window is open,
            // the refresh goes through GoldCup_Match_Update.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<QuarterlyGameMatchWindow>())
            {
                EventID.GoldCup_Match_Update.gameEventNotifyAll(ackPrefab);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<QuarterlyGameMatchWindow>(ackPrefab);
            }
            
            Zero.Log.Zero1("收到金杯赛匹配信息");
        }

        /// <summary>
        /// 跨服赛金杯赛赛程总览
        /// </summary>
        private void ResAckGoldCupSchedule(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupSchedule>(buffer);
            
            EventID.GoldCup_SchedulePandect_Update.gameEventNotifyAll(ackPrefab);
        }
        
        /// <summary>
        /// 跨服赛金杯赛赛程总览
        /// </summary>
        public void ReqGoldCupSchedule()
        {
            ReqGoldCupSchedule reqPrefab = new ReqGoldCupSchedule();

            Zero.Log.Zero1("请求金杯赛程总览");
            
            // Goes out as 4091. ResAckGoldCupSchedule, registered on 4090, raises
            // GoldCup_SchedulePandect_Update with the reply.
            ByteBuf sendBf = ProtobufSerializer.Serialize(4091, false, reqPrefab);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }


        /// <summary>
        /// 投票信息
        /// </summary>
        public void ReqGoldCupVoteInfo()
        {
            // Requested under 6401 and handled on 6402 by ResAckGoldCupVoteInfo.
            var req = new ReqGoldCupVoteInfo();
            
            Zero.Log.Zero1("请求投票信息");
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(6401, false, req);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);

        }
        /// <summary>
        /// 投票信息返回
        /// </summary>
        private void ResAckGoldCupVoteInfo(ByteBuf buffer)
        {
            var ackPrefab = HotProtobufSerializer.Deserialize<AckGoldCupVoteInfo>(buffer);
            
            // Records how many Votes entries arrived, then passes the whole message to
            // GoldCup_Vote_Update.
            Zero.Log.Zero1("投票信息返回votes="+ackPrefab.Votes.Count);
            
            EventID.GoldCup_Vote_Update.gameEventNotifyAll(ackPrefab);
        }
        
        /// <summary>
        /// 请求投票
        /// </summary>
        /// <param name="voteIndex">选择的编号</param>
        public void ReqGoldCupVote(int voteIndex)
        {
            // voteIndex is copied to VoteIndex with no bounds check and sent as 6403. No handler
            // for a vote result is registered in Init.
            var req = new ReqGoldCupVote();
            req.VoteIndex = voteIndex;
            Zero.Log.Zero1("请求投票VoteIndex="+voteIndex);
            
            ByteBuf sendBf = ProtobufSerializer.Serialize(6403, false, req);
            
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, sendBf);
        }


        #endregion
    }
}
