/*
 * Owns the NetProxy instances keyed by TcpType, creating each one the first time it is used, and
 * drives them from its per-frame update after registering itself with LogicManager. Callers go
 * through it to register handlers, connect the game link and send, and on Destroy each proxy
 * between TcpGame and TcpTeam is actively disconnected.
 */
using HiSocket.Common;
using HiSocket.Message;
using MainGame;
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class TcpNetworkMgr : HotSingleton<TcpNetworkMgr>, ILogic
    {
        public override void Destroy()
        {
            // Disconnect() with its default argument is an active disconnect, so OnDisconnect
            // starts no reconnect and offers no notice.
            for (int i = (int)TcpType.TcpGame; i <= (int)TcpType.TcpTeam; i++)
            {
                if (m_tcpProxyDic.ContainsKey(i))
                {
                    m_tcpProxyDic[i].Disconnect();
                }
            }
        }

        protected override void Init()
        {
            HotSingleton<LogicManager>.Ins.AddLogic(this);
        }

        /// <summary>
        /// Registering, removing and setting the disconnect callback all create the proxy for a
        /// type if needed, so handlers can be set up before connecting.
        /// </summary>
        public void RegisterMsgEvent(TcpType type, int msgID, Action<ByteBuf> msgCallback)
        {
            NetProxy proxy = getOrCreateProxy(type);
            proxy.RegisterMsgEvent(msgID, msgCallback);
        }

        public void RemoveMsgEvent(TcpType type, int msgID)
        {
            NetProxy proxy = getOrCreateProxy(type);
            proxy.RemoveMsgEvent(msgID);
        }

        public void RegisterDisconnectEvent(TcpType type, Action disconnectCallback)
        {
            NetProxy proxy = getOrCreateProxy(type);
            proxy.RegisterDisconnectEvent(disconnectCallback);
        }

        public void ConnectGame(string ip, int port)
        {
            // GameProxy creates the TcpGame proxy on first access.
            GameProxy.Connect(ip, port);
        }
        
        public void Send(TcpType type, ByteBuf message)
        {
            // A type with no proxy yet drops the message without any error.
            if (m_tcpProxyDic.ContainsKey((int)type))
            {
                m_tcpProxyDic[(int)type].Send(message);
            }
        }

        /// <summary>
        /// Keyed by the int value of TcpType, with at most one proxy per type.
        /// </summary>
        private Dictionary<int, NetProxy> m_tcpProxyDic = new Dictionary<int, NetProxy>();

        public void OnUpdate(int ms)
        {
            // Passes the frame's milliseconds to each existing proxy in the TcpGame to TcpTeam
            // range; proxies of other types are not updated.
            for (int i = (int)TcpType.TcpGame; i <= (int)TcpType.TcpTeam; i++)
            {
                if (m_tcpProxyDic.ContainsKey(i))
                {
                    m_tcpProxyDic[i].Update(ms);
                }
            }
        }

        public void OnLateUpdate(int ms)
        {
        }

        public void OnFixedUpdate(int ms)
        {
        }

        /// <summary>
        /// Same lazy creation as getOrCreateProxy, fixed to TcpGame.
        /// </summary>
        public NetProxy GameProxy
        {
            get
            {
                if (m_tcpProxyDic.ContainsKey((int)TcpType.TcpGame))
                {
                    return m_tcpProxyDic[(int)TcpType.TcpGame];
                }

                NetProxy proxy = new NetProxy(TcpType.TcpGame);
                m_tcpProxyDic.Add((int)TcpType.TcpGame, proxy);

                return proxy;
            }
        }

        private NetProxy getOrCreateProxy(TcpType type)
        {
            if (m_tcpProxyDic.ContainsKey((int)type))
            {
                return m_tcpProxyDic[(int)type];
            }

            NetProxy proxy = new NetProxy(type);
            m_tcpProxyDic.Add((int)type, proxy);

            return proxy;
        }
    }
}
