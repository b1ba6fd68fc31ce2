/*
 * Keeps one TCP link for a TcpType and adds message dispatch, heartbeats, resending and automatic
 * reconnects on top of it. OnReceive queues incoming buffers under a lock. Update later hands them
 * to registered handlers by BufType, then runs the heartbeat timer and the reconnect countdown.
 * Outgoing buffers wait in m_waitSendCache until a type 100 message has gone out on a connected
 * link. Numbered buffers then stay in m_sendedCache until a heartbeat or relogin reply reports the
 * server's received number. After an unexpected drop the proxy reconnects to the last address and
 * sends a type 108 relogin; on success it resends the unconfirmed buffers and then the waiting
 * ones.
 */
using HiSocket.Common;
using HiSocket.Message;
using HiSocket.Tcp;
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class NetProxy
    {
        /// <summary>
        /// Heartbeat phase: Received counts down to the next heartbeat, and Sending counts up while
        /// a heartbeat waits for its ack.
        /// </summary>
        enum HeartTimeState
        {
            HeartTime_Sending,
            HeartTime_Received,
        }

        public enum NetState
        {
            Net_Connecting,
            Net_Connected,

            Net_ReConnecting,
            Net_ReConnected,

            /// <summary>
            /// Active marks a disconnect made through Disconnect, which OnDisconnect does not retry
            /// on its own; Negative marks an unexpected drop that CheckReconnect retries.
            /// </summary>
            Net_Disconnected_Active,
            Net_Disconnected_Negative,
        }

        /// <summary>
        /// Retry budget, restored on every successful connect. With 1, the counter goes 1 to 0 to
        /// -1 across two attempts, and a drop seen while it is 0 or below opens the relogin notice.
        /// </summary>
        private int m_maxConnectCount = 1;

        /// <summary>
        /// Delay of 1000 ms between a drop and a reconnect attempt, counted down by the ms passed
        /// to Update.
        /// </summary>
        private readonly int ReconnectWaitTotalTime = (int)(1.0 * 1000);

        /// <summary>
        /// Last positive sequence number received from the server; it is sent back in heartbeats
        /// and in the relogin request.
        /// </summary>
        public int ReceivedSequnceNO{ get; private set;}

        private TcpType m_tcpType;
        private NetProxy.NetState m_netState;
        /// <summary>
        /// Set once a type 100 message has been sent on the current link, or after a successful
        /// relogin; until then Send parks every other message in m_waitSendCache.
        /// </summary>
        private bool m_sendedIdentify;
        /// <summary>
        /// Remembered by Connect so that ReConnect and the reconnect notice can reuse the address.
        /// </summary>
        private string m_lastIp;
        private int m_lastPort;
        private TcpConnection gameTcp;

        /// <summary>
        /// One protocol instance, shared by every TcpConnection this proxy creates.
        /// </summary>
        private MainGame.ProtobufPackage packageProtocol;

        private int ReconnectCount;
        private int ReconnectWaitTime;

        private BrinoVex.EventController MsgEventDic = new BrinoVex.EventController();
        /// <summary>
        /// Guards MsgRecvCache, which OnReceive fills from the connection's callback and
        /// ProcessRecv drains from Update.
        /// </summary>
        private readonly object MsgRecvLocker = new object();
        private Queue<ByteBuf> MsgRecvCache = new Queue<ByteBuf>();

        private Action m_disconnectEvent;

        //连接处理
        private readonly int HeartTimeSecond = 3;

        private readonly int TimeOutSecond = 5;

        private float ShowDelayDeltaTime = 0.5f;

        private NetProxy.HeartTimeState HeartState;
        /// <summary>
        /// Seconds: the time left before the next heartbeat in the Received phase, or the time
        /// already spent waiting for the ack in the Sending phase.
        /// </summary>
        private float HeartTime;

        //重发队列
        private Queue<ByteBuf> m_waitSendCache;
        /// <summary>
        /// Numbered messages already sent, in send order, kept until the server's received number
        /// shows they arrived, so a relogin can resend them.
        /// </summary>
        private Queue<ByteBuf> m_sendedCache;

        //重连
        private bool m_isReConnect;

        public NetProxy(TcpType type)
        {
            m_tcpType = type;
            m_netState = NetState.Net_Disconnected_Active;
            m_sendedIdentify = false;
            packageProtocol = new MainGame.ProtobufPackage();

            ReconnectCount = m_maxConnectCount;

            HeartState = NetProxy.HeartTimeState.HeartTime_Received;
            // The first heartbeat goes out 2 seconds after setup; after each ack the interval is
            // HeartTimeSecond.
            HeartTime = 2;

            // Heartbeat acks (112) and relogin replies (109) go through the same dispatch path as
            // game messages.
            RegisterMsgEvent(112, ProcessHeartTimeCallback);
            RegisterMsgEvent(109, ProcessReLoginCallback);

            //队列初始化
            m_waitSendCache = new Queue<ByteBuf>();
            m_sendedCache = new Queue<ByteBuf>();
            ReceivedSequnceNO = 0;
        }

        public void RegisterMsgEvent(int msgID, Action<ByteBuf> msgCallback)
        {
            MsgEventDic.AddEventListener(msgID, msgCallback);
        }

        public void RemoveMsgEvent(int msgID)
        {
            MsgEventDic.RemoveEventListener(msgID);
        }

        public void RegisterDisconnectEvent(Action disconnectCallback)
        {
            // Keeps a single callback; a later call replaces the earlier one.
            m_disconnectEvent = disconnectCallback;
        }

        public void Connect(string ip, int port)
        {
            m_netState = NetProxy.NetState.Net_Connecting;
            m_sendedIdentify = false;
            m_lastIp = ip;
            m_lastPort = port;
            // A fresh connection is built for each attempt, and its events are wired before
            // Connect is called.
            gameTcp = new TcpConnection(packageProtocol);
            gameTcp.OnConnected += OnConnected;
            gameTcp.OnDisconnected += OnDisconnect;
            gameTcp.OnReceiveMessage += OnReceive;

            gameTcp.Connect(ip, port);

            HeartState = NetProxy.HeartTimeState.HeartTime_Received;
            HeartTime = 2;
        }

        private void ReConnect()
        {
            if (gameTcp != null)
            {
                // Disposes the old connection if it is still up and sets m_isReConnect. The state
                // Disconnect sets is overwritten right after with ReConnecting, which OnConnected
                // uses to decide to send the relogin request.
                Disconnect(false);
            }
            m_netState = NetState.Net_ReConnecting;
            m_sendedIdentify = false;
            gameTcp = new TcpConnection(packageProtocol);
            gameTcp.OnConnected += OnConnected;
            gameTcp.OnDisconnected += OnDisconnect;
            gameTcp.OnReceiveMessage += OnReceive;

            gameTcp.Connect(m_lastIp, m_lastPort);

            HeartState = NetProxy.HeartTimeState.HeartTime_Received;
            HeartTime = 2;
        }

        public void Disconnect(bool noConnect = true)
        {
            m_netState = NetProxy.NetState.Net_Disconnected_Active;
            m_sendedIdentify = false;
            m_isReConnect = !noConnect;
            // Only a link that reports connected is disposed; the state fields change either way.
            if (gameTcp != null && gameTcp.IsConnected)
            {
                Log.Zero1("Disconnect=>gameTcp.Dispose()");
                gameTcp.Dispose();
            }
        }

        private void OnConnected()
        {
            // A link opened by ReConnect carries no normal traffic until the relogin reply
            // arrives; in this state Send passes only the type 108 request that SendReconnect
            // builds.
            if (m_netState == NetState.Net_ReConnecting)
            {
                m_netState = NetState.Net_ReConnected;
                SendReconnect();
            }
            else
            {
                m_netState = NetState.Net_Connected;
            }
            // A successful connect restores the full retry budget.
            ReconnectCount = m_maxConnectCount;

            EventID.TCP_CONNECTED.gameEventNotifyAll((int)m_tcpType);
        }

        private void OnDisconnect()
        {
            m_sendedIdentify = false;
            // This drop was not requested through Disconnect, so start the 1000 ms countdown for
            // CheckReconnect. Once the budget is spent, the notice opens and both of its buttons
            // log out.
            if (m_netState != NetState.Net_Disconnected_Active)
            {
                ReconnectWaitTime = ReconnectWaitTotalTime;
                m_netState = NetProxy.NetState.Net_Disconnected_Negative;

                if (ReconnectCount <= 0)
                {
                    int langID = 73043;
                    TipsMgr.Ins.OpenNoticeWindow(FGUIUtils.GetStringByLangID(langID, true), FGUIUtils.GetStringByLangID(10008, true), reLoginCallback, reLoginCallback);
                }
            }
            else
            {
                // Disconnect(false) was used. Confirming the notice with a known address re-arms
                // an automatic reconnect by switching to Negative with a full budget; otherwise
                // the buttons log out.
                if (m_isReConnect)
                {
                    m_isReConnect = false;
                    int langID = 73044;
                    TipsMgr.Ins.OpenNoticeWindow(FGUIUtils.GetStringByLangID(langID, true), FGUIUtils.GetStringByLangID(10008, true), delegate()
                    {
                        // Logs out only when the address is empty and the port is also not
                        // positive.
                        if (string.IsNullOrEmpty(m_lastIp) && m_lastPort <= 0)
                        {
                            reLoginCallback();
                        }
                        else
                        {
                            ReconnectCount = m_maxConnectCount;
                            ReconnectWaitTime = ReconnectWaitTotalTime;
                            m_netState = NetProxy.NetState.Net_Disconnected_Negative;
                        }
                    }, delegate()
                    {
                        reLoginCallback();
                    });
                }

                // Only disconnects made through Disconnect are broadcast here; unexpected drops
                // are not broadcast while reconnecting.
                EventID.TCP_DISCONNECT.gameEventNotifyAll((int)m_tcpType, m_netState);
            }
        }

        //发送消息
        public void Send(ByteBuf msg)
        {
            // Expects Connect to have created gameTcp. Normal path: the link is up and fully
            // connected, and either identity was already sent or this is the type 100 message that
            // sends it.
            if (gameTcp.IsConnected && m_netState == NetState.Net_Connected)
            {
                if (m_sendedIdentify || msg.BufType == 100)
                {
                    // Restores the read position after writing, so the same buffer can be read
                    // again when it is resent from m_sendedCache.
                    msg.MarkReaderIndex();
                    gameTcp.Send(msg);
                    msg.ResetReaderIndex();
                    // Only buffers with a BufNo above 0 are tracked for confirmation.
                    if (msg.BufNo > 0)
                    {
                        m_sendedCache.Enqueue(msg);
                    }
                    // The first type 100 send marks the link as identified and flushes everything
                    // queued before it, in arrival order.
                    if (!m_sendedIdentify)
                    {
                        m_sendedIdentify = true;
                        ReSendWaitQueue();
                    }
                    return; 
                }
            }

            // During relogin only the type 108 request goes out, and it is not tracked.
            if (gameTcp.IsConnected && m_netState == NetState.Net_ReConnected && msg.BufType == 108)
            {
                gameTcp.Send(msg);
                return;
            }

            // Everything else waits until identity or relogin succeeds, including sends made while
            // disconnected or reconnecting.
            m_waitSendCache.Enqueue(msg);
        }

        //重发等待队列
        private void ReSendWaitQueue()
        {
            // The count is fixed first because Send may put a buffer straight back into
            // m_waitSendCache. For example, 3 buffers queued while still not connected are each
            // re-queued once, and the loop stops after 3.
            int count = m_waitSendCache.Count;
            while (count > 0)
            {
                count--;
                ByteBuf buffer = m_waitSendCache.Dequeue();
                Send(buffer);
            }
        }

        //更新消息
        public void Update(int ms)
        {
            // Received messages are dispatched first, then heartbeat timing runs, then the
            // reconnect countdown. Heartbeats use Time.deltaTime in seconds; reconnects use ms.
            ProcessRecv();
            UpdateHeartTime();
            CheckReconnect(ms);
        }

        private void OnReceive(ByteBuf msg)
        {
            try
            {
                // Messages without a sequence number leave ReceivedSequnceNO unchanged.
                if (msg.BufNo > 0)
                {
                    ReceivedSequnceNO = msg.BufNo;
                }
                lock (MsgRecvLocker)
                {
                    MsgRecvCache.Enqueue(msg);
                }
            }
            catch (Exception e)
            {
                Zero.Log.ZeroError("[ProcessRecv]:{0}  {1}", e.Message, e);
            }
        }

        private void ProcessRecv()
        {
            lock (MsgRecvLocker)
            {
                int count = 0;
                // At most 100 messages are dispatched per Update, and the rest wait for later
                // frames. Handlers run while the lock is held, so OnReceive waits on them.
                while (MsgRecvCache.Count > 0 && count < 100)
                {
                    count++;
                    ByteBuf msg = MsgRecvCache.Dequeue();

                    MsgEventDic.TriggerEvent(msg.BufType, msg);
                }
            }
        }

        private void UpdateHeartTime()
        {
            // Heartbeats run only on a live link in the Connected or ReConnected state; in
            // ReConnected, Send holds the heartbeat in m_waitSendCache until relogin succeeds.
            if (null==gameTcp || !gameTcp.IsConnected)
                return;
            if (m_netState != NetState.Net_Connected&& m_netState!=NetState.Net_ReConnected)
                return;

            if (HeartState == NetProxy.HeartTimeState.HeartTime_Received)
            {
                HeartTime -= Time.deltaTime;
                if (HeartTime <= 0)
                {
                    ByteBuf buffer = ProtobufSerializer.Serialize(111, false, new ProtoVO.ReqHeart()
                    {
                        RecvSequenceNo = ReceivedSequnceNO
                    });
                    Send(buffer);

                    ShowDelayDeltaTime = 0.5f;
                    HeartState = NetProxy.HeartTimeState.HeartTime_Sending;
                    HeartTime = 0;
                }
            }
            else if (HeartState == NetProxy.HeartTimeState.HeartTime_Sending)
            {
                HeartTime += Time.deltaTime;
                if (HeartTime > ShowDelayDeltaTime)
                {
                    ShowDelayDeltaTime++;
                }
                // With no ack within TimeOutSecond (5 s), the phase returns to Received with 3
                // seconds left, so another heartbeat is sent; the link is not closed here.
                if (HeartTime > TimeOutSecond)
                {
                    HeartState = NetProxy.HeartTimeState.HeartTime_Received;
                    HeartTime = HeartTimeSecond;
                }
            }
        }

        //更新心跳
        private void ProcessHeartTimeCallback(ByteBuf buffer)
        {
            // The server reports the highest sequence number it received. Sent buffers numbered
            // below it are dropped, and the next heartbeat is scheduled HeartTimeSecond later.
            ProtoVO.AckHeart ackMessage = HotProtobufSerializer.Deserialize<ProtoVO.AckHeart>(buffer);
            int serverReceiveSqNO = ackMessage.RecvSequenceNo;
            DequeneSendCache(serverReceiveSqNO);

            HeartState = HeartTimeState.HeartTime_Received;
            HeartTime = HeartTimeSecond;
        }

        //删除发送队列
        private void DequeneSendCache(int serverReceiveSqNO)
        {
            // Relies on m_sendedCache being in ascending BufNo order and stops at the first entry
            // not below the server's number. For example, a cache of 3,4,5 with the server at 4
            // leaves 4,5.
            while (m_sendedCache.Count > 0)
            {
                if (m_sendedCache.Peek().BufNo >= serverReceiveSqNO)
                {
                    break;
                }
                m_sendedCache.Dequeue();
            }
        }

        public void ClearSendCache()
        {
            // Drops all unconfirmed buffers, so a later ReSendCache has nothing to resend.
            m_sendedCache.Clear();
        }

        //根据服务器接受的最大编号进行重发
        public void ReSendCache(int serverReceiveSqNO)
        {
            // Buffers below are written straight to gameTcp, bypassing Send's state checks, and
            // each is re-queued so it stays until a later ack confirms it.
            DequeneSendCache(serverReceiveSqNO);
            int count = m_sendedCache.Count;

            // A head that the server reports as received is rotated to the back without sending;
            // the rest are resent in order and kept for later confirmation.
            // Example: cache 5,6,7 with server at 5 sends 6 and 7 and leaves 6,7,5.
            if (count > 0)
            {
                ByteBuf buffer;
                if (m_sendedCache.Peek().BufNo == serverReceiveSqNO)
                {
                    buffer = m_sendedCache.Dequeue();
                    m_sendedCache.Enqueue(buffer);
                    count--;
                }

                while (count > 0)
                {
                    buffer = m_sendedCache.Dequeue();
                    gameTcp.Send(buffer);
                    m_sendedCache.Enqueue(buffer);
                    count--;
                }
            }
        }

        //重连
        //根据重连时间进行重连
        private void CheckReconnect(int ms)
        {
            // Only unexpected drops count down. ReconnectCount is tested before it is decremented,
            // so a counter of 0 still gets one more attempt.
            if (m_netState == NetState.Net_Disconnected_Negative)
            {
                ReconnectWaitTime -= ms;
                if (ReconnectWaitTime <= 0 && ReconnectCount >= 0)
                {
                    ReconnectWaitTime = ReconnectWaitTotalTime;
                    ReconnectCount--;
                    Zero.Log.Zero1("ReConnect=>ReconnectCount={0}", ReconnectCount);
                    ReConnect();
                }
            }
        }

        //发送重连消息
        private void SendReconnect()
        {
            // The relogin request is built from the stored login result, plus ReceivedSequnceNO so
            // the server can tell what the client already has.
            ProtoVO.ReqReLogin message = new ProtoVO.ReqReLogin()
            {
                UserName = AccountModel.Ins.LoginResultInfo.username,
                Channel = AccountModel.Ins.AccountInfo.channel,
                SessionKey = AccountModel.Ins.LoginResultInfo.sessionKey,
                GId = AccountModel.Ins.LoginResultInfo.id,
                AccId = AccountModel.Ins.LoginResultInfo.loginSid,
                RecvSequenceNo = ReceivedSequnceNO
            };

            ByteBuf bytes = ProtobufSerializer.Serialize(108, false, message);
            // Send lets this through because OnConnected set ReConnected just before calling here.
            Send(bytes);
        }

        //接受重连消息
        private void ProcessReLoginCallback(ByteBuf buffer)
        {
            ProtoVO.AckReLogin reLoginToPlayCallbackMessage = HotProtobufSerializer.Deserialize<ProtoVO.AckReLogin>(buffer);
            int code = reLoginToPlayCallbackMessage.Code;
            int serverReceiveSequenceNO = reLoginToPlayCallbackMessage.RecvSequenceNo;
            Zero.Log.Zero2("[ProcessReLoginCallback] code={0}   serverReceiveSequenceNO={1}", code, serverReceiveSequenceNO);
            // A positive code means the relogin was refused: the notice shows the code, and both
            // of its buttons log out.
            if (code > 0)
            {
                int langID = 73045;
                TipsMgr.Ins.OpenNoticeWindow(FGUIUtils.FormatStringByLangID(langID, code), FGUIUtils.GetStringByLangID(10008, true), reLoginCallback, reLoginCallback);
            }
            else
            {
                TipsMgr.Ins.CloseNoticeWindow();
                // Order matters: unconfirmed buffers are resent first. The proxy is then marked
                // identified and Connected, so the Send calls in ReSendWaitQueue go out instead of
                // being parked again.
                ReSendCache(serverReceiveSequenceNO);

                m_sendedIdentify = true;
                m_netState = NetState.Net_Connected;
                ReSendWaitQueue();

                HeartState = HeartTimeState.HeartTime_Received;
                HeartTime = HeartTimeSecond;

                var playerData = PlayerModel.Ins.PlayerData;
            }
        }

         private void reLoginCallback()
        {
            // Logs the account out through SDKManager; every notice button in this class that
            // abandons the link uses it.
            SDKManager.Ins.LoginOut(false);
        }


    }
}
