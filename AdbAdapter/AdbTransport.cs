using System;
using System.IO;
using System.Net.Sockets;

namespace AdbAdapter
{
    /// <summary>
    /// 与adb服务（127.0.0.1:5037）之间的一条连接，选定设备后承载设备上的服务（如sync）
    /// </summary>
    public class AdbTransport
    {
        public const string ADB_COMMAND_SYNC = "sync:";

        private string mSerialNumber;
        private Socket mSocket;
        private NetworkStream mStream;

        public AdbTransport(string serialNumber)
        {
            mSerialNumber = serialNumber;
        }

        /// <summary>
        /// 是否已连接并选定了设备
        /// </summary>
        public bool IsConnected()
        {
            return mSocket != null && mSocket.Connected;
        }

        /// <summary>
        /// 连接adb服务并选定设备（host:transport:序列号）
        /// </summary>
        public bool Connect()
        {
            mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            mSocket.Connect("127.0.0.1", 5037);
            mStream = new NetworkStream(mSocket, true);
            Write(FormAdbRequest(string.Format("host:transport:{0}", mSerialNumber)), -1);
            return ReadOkay();
        }

        /// <summary>
        /// adb请求：4位十六进制长度 + 请求文字
        /// </summary>
        public byte[] FormAdbRequest(string request)
        {
            return ScreenSyncUtility.FromAdbRequest(request);
        }

        /// <summary>
        /// 写数据，length为-1时写整个数组
        /// </summary>
        public void Write(byte[] data, int length)
        {
            if (mStream == null)
            {
                throw new IOException("not connected");
            }
            mStream.Write(data, 0, length == -1 ? data.Length : length);
        }

        /// <summary>
        /// 读4字节应答，OKAY返回true
        /// </summary>
        public bool ReadOkay()
        {
            byte[] reply = new byte[4];
            Read(reply, 4);
            return ScreenSyncUtility.Success(reply);
        }

        /// <summary>
        /// 读满length字节，连接断开时抛出异常
        /// </summary>
        public void Read(byte[] buffer, int length)
        {
            if (mStream == null)
            {
                throw new IOException("not connected");
            }
            int count = 0;
            while (count < length)
            {
                int read = mStream.Read(buffer, count, length - count);
                if (read <= 0)
                {
                    throw new IOException("connection closed");
                }
                count += read;
            }
        }

        /// <summary>
        /// 读offset处的32位小端整数
        /// </summary>
        public int GetLittleEndianInt(byte[] buffer, int offset)
        {
            return ScreenSyncUtility.GetLittleEndianInt(buffer, offset);
        }

        /// <summary>
        /// 在offset处写32位小端整数
        /// </summary>
        public void PutLittleEndianInt(int value, byte[] buffer, int offset)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
            buffer[offset + 2] = (byte)(value >> 16);
            buffer[offset + 3] = (byte)(value >> 24);
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            if (mStream != null)
            {
                mStream.Close();
                mStream = null;
            }
            mSocket = null;
        }
    }
}
