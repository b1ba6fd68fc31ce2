using System;
using HiSocket.Common;
using HiSocket.Message;

namespace MainGame
{
    /// <summary>
    /// Frames the game's TCP messages, the same both ways. All integers are big-endian int32:
    ///   [length][type][no][body]
    /// length = 8 + body length (the bytes after the length field); type = message id (ByteBuf.BufType,
    /// e.g. 100 login, 111/112 heartbeat); no = sequence number (ByteBuf.BufNo, 0 = not numbered);
    /// body = the protobuf encoding of the message (may be empty).
    /// </summary>
    public class ProtobufPackage : IPackage
    {
        private const int HeaderSize = 12;

        public byte[] Pack(ByteBuf message)
        {
            byte[] body = message.ReadBytes(message.ReadableBytes);
            byte[] frame = new byte[HeaderSize + body.Length];
            WriteInt(frame, 0, 8 + body.Length);
            WriteInt(frame, 4, message.BufType);
            WriteInt(frame, 8, message.BufNo);
            Buffer.BlockCopy(body, 0, frame, HeaderSize, body.Length);
            return frame;
        }

        public ByteBuf Unpack(byte[] buffer, int offset, int count, out int used)
        {
            used = 0;
            if (count < 4)
            {
                return null;
            }
            int length = ReadInt(buffer, offset);
            if (length < 8)
            {
                throw new InvalidOperationException("ProtobufPackage: bad frame length " + length);
            }
            if (count < 4 + length)
            {
                return null;
            }
            byte[] body = new byte[length - 8];
            Buffer.BlockCopy(buffer, offset + HeaderSize, body, 0, body.Length);
            used = 4 + length;
            return new ByteBuf(ReadInt(buffer, offset + 4), ReadInt(buffer, offset + 8), body);
        }

        private static void WriteInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        private static int ReadInt(byte[] b, int at)
        {
            return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }
    }
}
