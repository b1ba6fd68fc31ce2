// Stand-in for HiSocket's TcpConnection: a TCP client socket that frames messages through an IPackage.
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using HiSocket.Common;
using HiSocket.Message;
using UnityEngine;

namespace HiSocket.Tcp
{
    /// <summary>
    /// Connect blocks and raises OnConnected, or OnDisconnected when the connect fails. A reader
    /// thread collects received messages; they, and a drop by the other side, are raised on the
    /// frame loop (EngineLoop.OnFrame). Dispose of a connected link raises OnDisconnected at once.
    /// </summary>
    public class TcpConnection : IDisposable
    {
        private const int ConnectTimeoutMs = 3000;

        private readonly IPackage m_package;
        private readonly ConcurrentQueue<Action> m_events = new ConcurrentQueue<Action>();
        private readonly object m_sendLock = new object();
        private Socket m_socket;
        private volatile bool m_connected;
        private volatile bool m_disposed;

        public event Action OnConnected;
        public event Action OnDisconnected;
        public event Action<ByteBuf> OnReceiveMessage;

        public TcpConnection(IPackage package)
        {
            m_package = package;
        }

        public bool IsConnected
        {
            get { return m_connected; }
        }

        public void Connect(string ip, int port)
        {
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_socket.NoDelay = true;
            try
            {
                if (!m_socket.ConnectAsync(ip, port).Wait(ConnectTimeoutMs))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("TcpConnection: connect to " + ip + ":" + port + " failed: " + e.Message);
                m_socket.Close();
                OnDisconnected?.Invoke();
                return;
            }
            m_connected = true;
            EngineLoop.OnFrame += DispatchEvents;
            new Thread(ReceiveLoop) { IsBackground = true, Name = "TcpConnection" }.Start();
            OnConnected?.Invoke();
        }

        public void Send(ByteBuf message)
        {
            if (!m_connected)
            {
                return;
            }
            byte[] frame = m_package.Pack(message);
            try
            {
                lock (m_sendLock)
                {
                    m_socket.Send(frame);
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("TcpConnection: send failed: " + e.Message);
                Drop();
            }
        }

        public void Dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            EngineLoop.OnFrame -= DispatchEvents;
            bool wasConnected = m_connected;
            m_connected = false;
            if (m_socket != null)
            {
                m_socket.Close();
            }
            if (wasConnected)
            {
                OnDisconnected?.Invoke();
            }
        }

        private void ReceiveLoop()
        {
            byte[] buffer = new byte[64 * 1024];
            int count = 0;
            try
            {
                while (true)
                {
                    if (count == buffer.Length)
                    {
                        Array.Resize(ref buffer, buffer.Length * 2);
                    }
                    int n = m_socket.Receive(buffer, count, buffer.Length - count, SocketFlags.None);
                    if (n <= 0)
                    {
                        break;
                    }
                    count += n;
                    int offset = 0;
                    int used;
                    ByteBuf message;
                    while ((message = m_package.Unpack(buffer, offset, count - offset, out used)) != null)
                    {
                        offset += used;
                        ByteBuf received = message;
                        m_events.Enqueue(() => OnReceiveMessage?.Invoke(received));
                    }
                    Buffer.BlockCopy(buffer, offset, buffer, 0, count - offset);
                    count -= offset;
                }
            }
            catch (Exception e)
            {
                if (!m_disposed)
                {
                    Debug.LogWarning("TcpConnection: receive failed: " + e.Message);
                }
            }
            Drop();
        }

        /// <summary>The link went down without Dispose: OnDisconnected follows on the frame loop.</summary>
        private void Drop()
        {
            lock (m_sendLock)
            {
                if (m_disposed || !m_connected)
                {
                    return;
                }
                m_connected = false;
            }
            m_socket.Close();
            m_events.Enqueue(() =>
            {
                EngineLoop.OnFrame -= DispatchEvents;
                OnDisconnected?.Invoke();
            });
        }

        private void DispatchEvents()
        {
            Action action;
            while (!m_disposed && m_events.TryDequeue(out action))
            {
                action();
            }
        }
    }
}
