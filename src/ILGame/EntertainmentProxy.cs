/*
 * Client messages for the PK area. Public methods send home page, match and cancel requests on the
 * game TCP channel, and Init binds their replies to private handlers that Destroy unbinds. The
 * home page reply is stored in EntertainmentModel before an update event is raised. Match state
 * changes are passed to the model, and a successful cancel swaps the match window for the
 * entertainment window.
 */
using System;
using Zero;
using BrinoVex;
using UnityEngine;
using HiSocket.Common;
using ProtoVO;
using UniRx;
namespace ILGame
{
    public class EntertainmentProxy : BaseProxy
    {
        /// <summary>
        /// Each Add here needs a matching Remove in Destroy with the same protocol id.
        /// </summary>
        public override void Init()
        {
            //pk页面
            Add(TcpType.TcpGame, (int)PBProtocol.AckPkhomePage, onAckPkHomePage);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPkmatch, onAckPkMatch);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPkmatchState, onAckPkMatchState);
            Add(TcpType.TcpGame, (int)PBProtocol.AckPkcancelMatch, onAckPkCancelMatch);
            
        }
        
        public override void Destroy()
        {
            //pk页面
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPkhomePage);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPkmatch);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPkmatchState);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckPkcancelMatch);
        }

        #region pk页面
        
        /// <summary>
        /// 请求Pk页面
        /// </summary>
        public void ReqPKHomePage(int pvpType,bool isCross=true)
        {
            ReqPKHomePage data = new ReqPKHomePage();
            // Only pvpType is put into the request.
            data.Type = pvpType;
            NetUtil.Send(PBProtocol.ReqPkhomePage, data);
            Zero.Log.Zero2("请求Pk页面++++++" +pvpType.ToString());
        }

        /// <summary>
        /// 请求开始PK匹配
        /// </summary>
        public void ReqMatch(int pvpType,bool isCross=true)
        {
            ReqPKMatch data = new ReqPKMatch();
            data.Type = pvpType;
            NetUtil.Send(PBProtocol.ReqPkmatch, data);
            
            
            Zero.Log.Zero2("请求pk匹配++++++"+isCross.ToString()+"++"+pvpType.ToString());
        }

        /// <summary>
        /// 请求取消匹配
        /// </summary>
        public void ReqPkCancelMatch()
        {
            ReqPKCancelMatch data = new ReqPKCancelMatch();
            NetUtil.Send(PBProtocol.ReqPkcancelMatch, data);
            Zero.Log.Zero2("取消匹配++++++");
        }
        
        /// <summary>
        /// pk主页
        /// </summary>
        private void onAckPkHomePage(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckPKHomePage>(buffer);
         
            // The model is updated before the argument-less event so that listeners read the new
            // data.
            HotSingleton<EntertainmentModel>.Ins.SetData(msg);
            EventID.Entertainment_Pk_Update.gameEventNotifyAll();
        }
        
        /// <summary>
        /// 开始匹配
        /// </summary>
        private void onAckPkMatch(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckPKMatch>(buffer);
            // On failure an error tip is shown and the handler returns; on success nothing further
            // happens here.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);
                return;
            }
            
        }
        
        /// <summary>
        /// 匹配状态变化
        /// </summary>
        private void onAckPkMatchState(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckPKMatchState>(buffer);
            // Both the State field and the whole message go to the model; this handler itself
            // opens or closes no windows.
            HotSingleton<EntertainmentModel>.Ins.UpdateMatchState(msg.State,msg);
            
        }
        
        /// <summary>
        /// 接受取消匹配状态
        /// </summary>
        private void onAckPkCancelMatch(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckPKCancelMatch>(buffer);
            Zero.Log.Zero2("取消匹配返回++++++code="+msg.Code.ToString());
            // On failure the match window stays open and only the error tip is shown.
            if (msg.Code != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(msg.Code);

                return;
            }
            
            // On success the match window is closed first, then the entertainment window is
            // opened.
            Singleton<WindowManager>.Instance.Close<MatchWindow>();
            Singleton<WindowManager>.Instance.Open<EntertainmentWindow>();
        }
        #endregion


    }
}
