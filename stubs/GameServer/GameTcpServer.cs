// Stands in for the game's TCP server that NetProxy connects to; frames as MainGame.ProtobufPackage does (both ways alike).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using HiSocket.Common;
using MainGame;

namespace GameServer
{
    public class GameTcpServer
    {
        readonly TcpListener m_listener;

        public GameTcpServer(int port)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "game-tcp" }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = m_listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "game-client" }.Start();
            }
        }

        /// <summary>Reads the client's frames and answers each; replies are numbered from 1 up.</summary>
        static void Serve(TcpClient client)
        {
            var package = new ProtobufPackage();
            NetworkStream stream = client.GetStream();
            int sentNo = 0;
            var session = new GameSession((type, msg) =>
            {
                lock (package)  // other roles' sessions send to this one from their own threads
                {
                    byte[] frame = package.Pack(new ByteBuf(type, ++sentNo, msg.ToByteArray()));
                    // A client gone away takes nothing more; the sender (another role's request too) goes on.
                    try { stream.Write(frame, 0, frame.Length); }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException) { return; }
                }
                if (type != 112) Console.WriteLine("tcp: <- {0} {1}", type, msg.GetType().Name);
            });
            GameSession.Online[session] = true;
            Console.WriteLine("tcp: client connected");
            byte[] buffer = new byte[1 << 16];
            int filled = 0;
            try
            {
                int read;
                while ((read = stream.Read(buffer, filled, buffer.Length - filled)) > 0)
                {
                    filled += read;
                    int offset = 0;
                    ByteBuf msg;
                    while ((msg = package.Unpack(buffer, offset, filled - offset, out int used)) != null)
                    {
                        offset += used;
                        if (msg.BufNo > 0) session.ReceivedNo = msg.BufNo;
                        if (msg.BufType != 111) Console.WriteLine("tcp: -> {0}", msg.BufType);
                        if (!session.Handle(msg.BufType, msg.ReadBytes(msg.ReadableBytes)))
                        {
                            GameSession.Online.TryRemove(session, out _);
                            client.Close();
                            return;
                        }
                    }
                    Buffer.BlockCopy(buffer, offset, buffer, 0, filled - offset);
                    filled -= offset;
                    if (filled == buffer.Length) Array.Resize(ref buffer, buffer.Length * 2);
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            GameSession.Online.TryRemove(session, out _);
            session.LeaveWatch();
            Console.WriteLine("tcp: client left");
            client.Close();
        }
    }
}
