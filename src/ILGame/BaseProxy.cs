/*
 * Base class for network proxies that registers message handlers and sends messages through the
 * shared TcpNetworkMgr instance, by connection type. Init and Destroy are empty hooks for
 * subclasses. Handlers are keyed by type and numeric message id, and the PBProtocol overloads cast
 * the enum to int and reuse the int versions.
 */
using HiSocket.Common;
using BrinoVex;

namespace ILGame
{
    public class BaseProxy
    {
        public BaseProxy()
        {
        }

        public virtual void Init()
        {
        }

        public virtual void Destroy()
        {
        }

        public void Add(TcpType type, int msgID, System.Action<ByteBuf> msgCallback)
        {
          TcpNetworkMgr.Ins.RegisterMsgEvent(type, msgID, msgCallback);
        }

        public void Remove(TcpType type, int msgID)
        {
          TcpNetworkMgr.Ins.RemoveMsgEvent(type, msgID);
        }

        public void Add(TcpType type, ProtoVO.PBProtocol msgID, System.Action<ByteBuf> msgCallback)
        {
            Add(type, (int)msgID, msgCallback);
        }

        public void Remove(TcpType type, ProtoVO.PBProtocol msgID)
        {
            Remove(type, (int)msgID);
        }

        public void Send(TcpType type, ByteBuf message)
        {
            TcpNetworkMgr.Ins.Send(type, message);
        }

        public bool IsConnect()
        {
            return true;
        }
    }
}
