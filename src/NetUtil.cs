using BrinoVex;
using Google.Protobuf;
using HiSocket.Message;
using ILGame;
using ProtoVO;

/// <summary>
/// The proxies' short form of a request: the message serialized under its protocol id and sent to
/// the game server.
/// </summary>
public static class NetUtil
{
    public static void Send<T>(PBProtocol protocol, T message) where T : IMessage
    {
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, ProtobufSerializer.Serialize((int)protocol, false, message));
    }
}
