// Stand-in for HiSocket's package interface: how a TcpConnection frames messages on the byte stream.
using HiSocket.Common;

namespace HiSocket.Message
{
    public interface IPackage
    {
        /// <summary>The whole frame for one message; reads the message's readable body.</summary>
        byte[] Pack(ByteBuf message);

        /// <summary>
        /// Cuts one message from the start of the received bytes; returns null, with used = 0,
        /// while the frame is not complete yet.
        /// </summary>
        ByteBuf Unpack(byte[] buffer, int offset, int count, out int used);
    }
}
