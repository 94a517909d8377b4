using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Communication
{
    public class LongConEventArg : EventArgs
    {
    }

    /// <summary>
    /// 长连接断开后、自动重连前调用；返回 false 表示不再重连
    /// </summary>
    public delegate bool ReConnSucessHandler();

    /// <summary>
    /// 长连接（本机 10329 → 手机 5022）：连接期间手机精灵定时发心跳；手机一端关闭时先请求重连，重连不成则报告断开
    /// </summary>
    public class LongConnectPhone : ConnectPhone
    {
        public const int Port = 10329;

        public event EventHandler<LongConEventArg> DisconectEvent;
        public event ReConnSucessHandler ReConnEvent;

        private TcpClient m_Client;
        private readonly object m_Lock = new object();

        public LongConnectPhone() : base(Port)
        {
        }

        /// <summary>
        /// 连接手机并开始接收心跳
        /// </summary>
        public bool ConnectPhone()
        {
            TcpClient client = Open();
            if (client == null)
            {
                return false;
            }
            lock (m_Lock)
            {
                // The client is stored under the lock because Listen and CloseConect read and
                // replace it from other threads.
                m_Client = client;
            }
            // The thread is a background thread so it does not keep the process alive. It gets the
            // client so it can later check whether that client is still the current one.
            new Thread(Listen) { IsBackground = true }.Start(client);
            return true;
        }

        private TcpClient Open()
        {
            TcpClient client = null;
            try
            {
                client = new TcpClient(Host, m_Port);
                NetworkStream stream = client.GetStream();
                WriteLine(stream, new JObject { ["cmd"] = "Hello" });
                // 精灵应答后连接才算建立（端口转发在精灵未运行时也会接受连接）
                JObject answer = ReadLine(stream);
                // On any failure the half-open client is closed and null is returned.
                if (answer != null && (bool)answer["ok"])
                {
                    return client;
                }
            }
            catch (Exception)
            {
            }
            if (client != null)
            {
                client.Close();
            }
            return null;
        }

        /// <summary>
        /// 主动关闭，不报告断开
        /// </summary>
        public void CloseConect()
        {
            lock (m_Lock)
            {
                if (m_Client != null)
                {
                    // Clearing the field under the lock means Listen, once its read fails, finds
                    // m_Client != client. It then returns without reconnecting or raising
                    // DisconectEvent.
                    m_Client.Close();
                    m_Client = null;
                }
            }
        }

        private void Listen(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                Stream stream = client.GetStream();
                // Heartbeat contents are ignored. The loop exists only to notice a close or an
                // error.
                while (ReadLine(stream) != null)
                {
                }
            }
            catch (Exception)
            {
            }
            lock (m_Lock)
            {
                // The client was closed on purpose or already replaced by a newer connection, so
                // nothing is reported.
                if (m_Client != client)
                {
                    return;
                }
                m_Client = null;
            }
            client.Close();
            // A reconnect is tried only when a handler exists and returns true; with several
            // handlers, only the last one's return value counts. A successful ConnectPhone starts
            // a new listener and this thread ends. A failed one falls through to DisconectEvent,
            // which is raised on this listener thread.
            if (ReConnEvent != null && ReConnEvent() && ConnectPhone())
            {
                return;
            }
            if (DisconectEvent != null)
            {
                DisconectEvent(this, new LongConEventArg());
            }
        }
    }
}
