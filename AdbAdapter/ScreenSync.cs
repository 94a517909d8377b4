using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;

namespace AdbAdapter
{
    /// <summary>
    /// Grabs screen frames through the adb server on local port 5037, keeping one socket open
    /// across calls.
    /// </summary>
    public class ScreenSync:IScreenSync
    {
        private string mSerialNumber;
        private int lastErrorCode;
        private bool mConnected;        // whether a tcp connection is established
        Socket clientSocket;
        private string hostName;
        private ushort portNumber;
        byte[] replyStatus;       // service response to the client's request

        byte[] readbuf;           // returned frame buffer data receive buffer
        byte[] readUpdateRequestbuf;  // update flag request for the next frame buffer
        ImageEx mImage;
        RawImage mRawImage;

        bool mHeaderRead = false;
        /// <summary>
        /// replyStatus starts at 128 bytes so the first status read while connecting can take the
        /// whole reply.
        /// </summary>
        public ScreenSync()
        {
            hostName = "127.0.0.1";
            portNumber = 5037;
            mConnected = false;
            replyStatus = new byte[128];
            readUpdateRequestbuf = new byte[1];
            mHeaderRead = false;
            lastErrorCode = 0;
        }

        /// <summary>
        /// set the serialnumber for current operations.
        /// If the serial number is empty, then it will return false.
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public bool SetDevice(String serialNumber)
        {
            if (String.IsNullOrEmpty(serialNumber))
            {
                lastErrorCode = 2000;
                return false;
            }
            mSerialNumber = serialNumber;
            return true;
        }

        /// <summary>
        /// Sends the whole request, looping because Send may take only part of it; any socket error
        /// closes the connection.
        /// </summary>
        private bool sendRequest(byte[] request)
        {
            // ensure the socket is available
            if (clientSocket == null)
            {
                mConnected = false;
                lastErrorCode = 2003;
                return false;
            }

            // ensure we've been successfully connected to the adb host
            if (mConnected == false)
            {
                mConnected = false;
                lastErrorCode = 2004;
                return false;
            }

            try
            {
                int sent = 0;
                int offset = 0;
                while (offset < request.Length)
                {
                    sent = clientSocket.Send(request, offset, request.Length - offset, SocketFlags.None);
                    offset += sent;
                }
            }
            catch
            {
                lastErrorCode = 2004;
                Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// A single Receive of at most buffer.Length bytes, so a reply may come back short; a zero
        /// result means the peer closed.
        /// </summary>
        private bool readQueryData(byte[] buffer, out int length)
        {
            length = 0;
            // ensure the socket is available
            if (clientSocket == null)
            {
                mConnected = false;
                lastErrorCode = 2005;
                return false;
            }

            // ensure we've been successfully connected to the adb host
            if (mConnected == false)
            {
                mConnected = false;
                lastErrorCode = 2006;
                return false;
            }

            try
            {
                length = clientSocket.Receive(buffer, 0, buffer.Length, SocketFlags.None);
                if (length <= 0)
                {
                    lastErrorCode = 2006;
                    Close();
                    return false;
                }
            }
            catch
            {
                lastErrorCode = 2006;
                Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loops until exactly length bytes have arrived, since a frame comes in many pieces; a
        /// zero or failed read closes the connection.
        /// </summary>
        private bool _readData(byte[] buffer, int length)
        {
            int cur = 0;
            int status = 0;

            // ensure the socket is available
            if (clientSocket == null)
            {
                mConnected = false;
                lastErrorCode = 2005;
                return false;
            }

            // ensure we've been successfully connected to the adb host
            if (mConnected == false)
            {
                mConnected = false;
                lastErrorCode = 2006;
                return false;
            }

            try
            {
                do
                {
                    status = clientSocket.Receive(buffer,cur, length - cur, SocketFlags.None);
                    if (status <= 0)
                    {
                        lastErrorCode = 2006;
                        Close();
                        return false;
                    }
                    cur += status;
                } while (cur != length);
            }
            catch
            {
                lastErrorCode = 2006;
                Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the first SizeOf(structType) bytes of data into unmanaged memory and marshals them
        /// into the type; data must be at least that long.
        /// </summary>
        private object BytesToStruct(byte[] data, Type structType)
        {
            int nLen = Marshal.SizeOf(structType);
            IntPtr nPtr = Marshal.AllocHGlobal(nLen);
            try
            {
                Marshal.Copy(data, 0, nPtr, nLen);
                return Marshal.PtrToStructure(nPtr, structType);
            }
            finally
            {
                Marshal.FreeHGlobal(nPtr);
            }
        }
        /// <summary>
        /// Returns one frame per call; the header and frame buffer are set up only on the first
        /// frame after connecting, and every later call reuses them.
        /// </summary>
        public Image GetScreen()
        {
            if (mConnected == false)
            {
                if (!prepareForConnect())
                {
                    return null;
                }
            }

            int packetSize = 0;
            byte[] request = ScreenSyncUtility.FromAdbRequest("framebuffer:");
            bool isPrepared = sendRequest(request);
            if (!isPrepared)
            {
                return null;
            }

            replyStatus = new byte[4];
            // The 4-byte status is checked against success before any image data is read.
            if (readQueryData(replyStatus, out packetSize) == false || packetSize < 4)
            {
                this.lastErrorCode = 2007;
                return null;
            }

            if (ScreenSyncUtility.Success(replyStatus) == false)
            {
                this.lastErrorCode = 2008;
                return null;
            }

            if (mHeaderRead == false)
            {
                replyStatus = new byte[4];
                if (readQueryData(replyStatus, out packetSize) == false)
                {
                    return null;
                }

                // The version field sets how long the rest of the header is; a length of zero or
                // less means the version is not supported.
                int version = ScreenSyncUtility.GetLittleEndianInt(replyStatus, 0);
                int headerSize = ScreenSyncUtility.GetHeaderSize(version);
                if (headerSize <= 0)
                {
                    lastErrorCode = 2009;
                    return null;
                }
                replyStatus = new byte[headerSize];
                if (readQueryData(replyStatus, out packetSize) == false)
                {
                    return null;
                }

                mRawImage = new RawImage();
                mRawImage.readHeader(version, replyStatus);
                mImage = new ImageEx(mRawImage);
                // The receive buffer is sized once from the header, so every later frame is
                // expected to be the same size.
                readbuf = new byte[mRawImage.size];
                mHeaderRead = true;
            }
            else
            {
                if (readQueryData(replyStatus, out packetSize) == false)
                {
                    return null;
                }
                // Every frame carries its header again; it was parsed with the first frame, so
                // the rest of it is read past here.
                byte[] header = new byte[ScreenSyncUtility.GetHeaderSize(ScreenSyncUtility.GetLittleEndianInt(replyStatus, 0))];
                if (_readData(header, header.Length) == false)
                {
                    return null;
                }
            }

            // The one-byte request asks the device to send the next frame's pixels.
            isPrepared = sendRequest(readUpdateRequestbuf);
            if (!isPrepared)
            {
                return null;
            }

            if (_readData(readbuf, mRawImage.size) == false)
            {
                return null;
            }

            mRawImage.data = readbuf;
            mImage.Draw(mRawImage);
            return mImage.GetImage();
        }

        /// <summary>
        /// try to establish a tcp connection with adb server and transfers the 
        /// request for frame buffer to the device with the currently set serial number
        /// </summary>
        /// <returns></returns>
        private bool prepareForConnect()
        {
            try
            {
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                clientSocket.Connect(hostName, portNumber);
                mConnected = true;
            }
            catch
            {
                lastErrorCode = 2001;
                mConnected = false;
            }

            byte[] request = ScreenSyncUtility.FromAdbRequest(String.Format("host:host:{0}:reverse:framebuffer:", mSerialNumber));
            bool isPrepared = sendRequest(request);
            if (!isPrepared)
            {
                return false;
            }

            // read service response from server
            int nPacketSize = 0;
            if (readQueryData(replyStatus, out nPacketSize) == false)
            {
                return false;
            }

            // A status reply needs at least 4 bytes to be read as a result.
            if (nPacketSize < 4)
            {
                lastErrorCode = 2010;
                return false;
            }

            if (ScreenSyncUtility.Success(replyStatus) == false)
            {
                lastErrorCode = 2011;
                return false;
            }
            return true;
        }

        /// <summary>
        /// close the connect
        /// </summary>
        public void Close()
        {
            mHeaderRead = false;
            mConnected = false;

            // close the socket; a connection already reset, or none made yet, has nothing to shut down
            if (clientSocket == null)
            {
                return;
            }
            try
            {
                clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            clientSocket.Close();
        }

        /// <summary>
        /// return the code of internal error.
        /// </summary>
        /// <returns></returns>
        public int GetLastErrorCode()
        {
            return this.lastErrorCode;
        }

        /// <summary>
        /// return the description of the specified error code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public String GetErrorDesc(int code)
        {
            return AdbError.GetInstance().GetErrorDesc(code);
        }
    }
}
