/*
 * Moves files to and from a device over the adb sync protocol, using an AdbTransport created for
 * one serial number. openSync connects the transport if needed and switches it into sync mode, and
 * it must succeed before doPullFile or doPushFile is called. Both transfers exchange 8-byte
 * headers: a four-letter id, then a little-endian 32-bit length or value, with data chunks of at
 * most 64 KiB. On failure a method stores a numeric code in lastErrorCode and returns false. A
 * progress monitor is polled between chunks for pause and cancel. close shuts the transport and
 * drops the reference.
 */
using System;
using System.Text;
using System.IO;

namespace AdbAdapter
{
    public class SyncService : ISynService
    {
        private const int BUF_LENGTH = 0xC000;

        /// <summary>
        /// Largest payload of one DATA chunk: pulls reject bigger chunks, and pushes read at most
        /// this many bytes per chunk.
        /// </summary>
        private const int SYNC_DATA_MAX = 64 * 1024;
        /// <summary>
        /// The limit is counted in UTF-8 bytes, so a non-ASCII character in a remote path uses
        /// several bytes.
        /// </summary>
        private const int ADB_CLIENT_PATH_MAX = 1024;
        private const int S_IFREG = 0x8000;
        private const int S_IFDIR = 0x4000;
        private const int S_IFLNK = 0xA000;
        private const int S_IFCHR = 0x2000;
        private const int S_IFBLK = 0x6000;
        private const int S_IFIFO = 0x1000;

        /// <summary>
        /// Each id is compared by isMatched against the first four bytes of a reply header.
        /// </summary>
        private byte[] ID_OKAY;
        private byte[] ID_FAIL;
        private byte[] ID_STAT;
        private byte[] ID_RECV;
        private byte[] ID_DATA;
        private byte[] ID_DONE;
        private byte[] ID_SEND;

        private AdbTransport mAdbTransport;
        private int lastErrorCode;
        /// <summary>
        /// Push buffer, allocated on first push and kept for later ones: an 8-byte header followed
        /// by up to SYNC_DATA_MAX payload bytes.
        /// </summary>
        private byte[] buf;

        public SyncService(string serialNumber)
        {
            ID_OKAY = new byte[] { (byte)'O', (byte)'K', (byte)'A', (byte)'Y' };
            ID_FAIL = new byte[] { (byte)'F', (byte)'A', (byte)'I', (byte)'L' };
            ID_STAT = new byte[] { (byte)'S', (byte)'T', (byte)'A', (byte)'T' };
            ID_RECV = new byte[] { (byte)'R', (byte)'E', (byte)'C', (byte)'V' };
            ID_DATA = new byte[] { (byte)'D', (byte)'A', (byte)'T', (byte)'A' };
            ID_DONE = new byte[] { (byte)'D', (byte)'O', (byte)'N', (byte)'E' };
            ID_SEND = new byte[] { (byte)'S', (byte)'E', (byte)'N', (byte)'D' };

            mAdbTransport = new AdbTransport(serialNumber);
        }

        public bool openSync()
        {
            try
            {
                // A transport still connected from earlier calls is reused rather than
                // reconnected.
                if (!mAdbTransport.IsConnected() && !mAdbTransport.Connect())
                {
                    return false;
                }
                byte[] request = mAdbTransport.FormAdbRequest(AdbTransport.ADB_COMMAND_SYNC);
                mAdbTransport.Write(request, -1);

                // The device must acknowledge the sync switch with OKAY before any sync ids are
                // sent.
                if (!mAdbTransport.ReadOkay())
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void close()
        {
            if (mAdbTransport != null)
            {
                try
                {
                    mAdbTransport.Close();
                }
                catch (IOException e) { }
                mAdbTransport = null;
            }
        }

        public bool doPullFile(string remotePath, string localPath, ISyncProgressMonitor monitor)
        {
            byte[] data = null;
            // Holds one header: the id in bytes 0–3 and the length in bytes 4–7.
            byte[] reply = new byte[8];
            byte[] request;

            // step 1: construct the request
            try
            {
                request = Encoding.UTF8.GetBytes(remotePath);
                if (request.Length > ADB_CLIENT_PATH_MAX)
                {
                    lastErrorCode = 5007;
                    return false;
                }

                // The message is "RECV", the path length and the path bytes with no terminator;
                // "/sdcard/a.txt" (13 bytes) gives a 21-byte message.
                data = packNamePathRequest(ID_RECV, request);

                // send the request
                mAdbTransport.Write(data, -1);

                mAdbTransport.Read(reply, reply.Length);
                // The first reply is checked here, so a bad remote path fails before localPath is
                // created or truncated.
                if (!isMatched(reply, ID_DATA) && !isMatched(reply, ID_DONE))
                {
                    lastErrorCode = 5002;
                    return false;
                }
            }
            catch
            {
                lastErrorCode = 5006;
                return false;
            }

            bool cleanFile = false;
            FileStream output = null;
            try
            {
                // step 2: receive the target file to the current directory
                output = new FileStream(localPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                byte[] buffer = new byte[SYNC_DATA_MAX];
                long total = 0;
                while (true)
                {

                    monitor.Paused();
                    if (monitor.isCanceled())
                    {
                        lastErrorCode = 5001;
                        cleanFile = true;
                        return false;
                    }

                    // At the top of each pass, reply already holds the next header: the first
                    // comes from above, later ones from the end of the previous pass. An empty
                    // remote file sends DONE first and gives an empty local file.
                    if (isMatched(reply, ID_DONE))
                    {
                        break;
                    }
                    if (!isMatched(reply, ID_DATA))
                    {
                        lastErrorCode = 5002;
                        cleanFile = true;
                        return false;
                    }

                    // A chunk length of 65536 passes this check; 65537 fails with 5011.
                    int readbytesCount = mAdbTransport.GetLittleEndianInt(reply, 4);
                    if (readbytesCount > SYNC_DATA_MAX)
                    {
                        lastErrorCode = 5011;
                        cleanFile = true;
                        return false;
                    }

                    // The payload is read before the next header, matching the stream order:
                    // header, payload, next header.
                    mAdbTransport.Read(buffer, readbytesCount);
                    mAdbTransport.Read(reply, reply.Length);

                    output.Write(buffer, 0, readbytesCount);
                    total += readbytesCount;
                    // The monitor receives the running total, not the size of this chunk.
                    monitor.advance(total);
                }
                return true;
            }
            catch
            {
                lastErrorCode = 5012;
                cleanFile = true;
                return false;
            }
            finally
            {
                // This block runs on every return, so the file is closed before a partial file is
                // deleted after a cancel or an error.
                if (output != null)
                {
                    output.Flush();
                    output.Close();
                    output = null;
                }
                // A file that could not be created, e.g. in a folder that does not exist, has
                // nothing to delete.
                if (cleanFile && File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
            }
        }

        public bool doPushFile(string localPath, string remotePath, ISyncProgressMonitor monitor)
        {
            FileStream input = null;
            byte[] msg;
            byte[] request;
            try
            {
                request = Encoding.UTF8.GetBytes(remotePath);
                if (request.Length > ADB_CLIENT_PATH_MAX)
                {
                    lastErrorCode = 5007;
                    return false;
                }

                // FileShare.ReadWrite allows other processes to keep the local file open for
                // writing during the push.
                input = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The SEND payload is the remote path followed by ",mode". The mask in packRequest
                // leaves 0x1A4 unchanged, so the suffix is ",420".
                msg = packRequest(ID_SEND, request, 0x1A4);

                // send the request
                mAdbTransport.Write(msg, -1);

            }
            catch
            {
                lastErrorCode = 5006;
                if (input != null)
                {
                    input.Close();
                }
                return false;
            }

            try
            {

                monitor.start(input.Length);

                if (buf == null)
                {
                    buf = new byte[SYNC_DATA_MAX + 8];
                }

                // The id is written once; each chunk then rewrites only the length at bytes 4–7
                // and the payload from byte 8.
                Array.Copy(ID_DATA, 0, buf, 0, ID_DATA.Length);

                long total = 0;
                while (true)
                {
                    monitor.Paused();
                    if (monitor.isCanceled())
                    {
                        lastErrorCode = 5001;
                        return false;
                    }

                    // Reading at most SYNC_DATA_MAX bytes makes the header and chunk fit buf
                    // exactly.
                    int readBytes = input.Read(buf, 8, SYNC_DATA_MAX);
                    if (readBytes <= 0)
                    {
                        // reach EOF
                        break;
                    }

                    mAdbTransport.PutLittleEndianInt(readBytes, buf, 4);

                    // Only the header and the bytes just read are sent, so a short final chunk
                    // carries no leftover bytes from an earlier chunk.
                    mAdbTransport.Write(buf, readBytes + 8);

                    total += readBytes;
                    monitor.advance(total);
                }

                // The file time is sent as whole seconds since 1970-01-01; integer division
                // truncates, e.g. 1500900 ms becomes 1500.
                DateTime t = DateTime.UtcNow;
                TimeSpan sinceEpoch = new TimeSpan(t.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks);
                long mtime = (long)sinceEpoch.TotalMilliseconds / 1000;

                msg = getMsg(ID_DONE, (int)mtime);
                mAdbTransport.Write(msg, -1);

                byte[] reply = new byte[8];
                // The device answers DONE with an OKAY or a FAIL header.
                mAdbTransport.Read(reply, 8);
                if (!isMatched(reply, ID_OKAY))
                {
                    string errorMsg = getData(reply);
                    lastErrorCode = 5002;
                    return false;
                }

                monitor.stop();
                return true;
            }
            catch
            {
                lastErrorCode = 5012;
                return false;
            }
            finally
            {
                if (input != null)
                {
                    input.Close();
                    input = null;
                }
            }
        }
        /// <summary>
        /// For a FAIL header, reads the message that follows it (len bytes of UTF-8). Returns null
        /// for any other id or a length of zero.
        /// </summary>
        private string getData(byte[] reply)
        {
            if (isMatched(reply, ID_FAIL))
            {
                int len = mAdbTransport.GetLittleEndianInt(reply, 4);
                if (len > 0)
                {
                    byte[] message = new byte[len];
                    mAdbTransport.Read(message, len);
                    return Encoding.UTF8.GetString(message, 0, len);
                }
            }
            return null;
        }
        /// <summary>
        /// Builds an 8-byte header from a four-byte id and a little-endian value.
        /// </summary>
        private byte[] getMsg(byte[] id, int value)
        {
            byte[] data = new byte[8];
            Array.Copy(id, 0, data, 0, 4);
            mAdbTransport.PutLittleEndianInt(value, data, 4);
            return data;
        }

        private byte[] packNamePathRequest(byte[] id, byte[] request)
        {
            byte[] msg = new byte[8 + request.Length];

            // Copies four bytes, the length of every id here.
            Array.Copy(id, 0, msg, 0, ID_RECV.Length);
            mAdbTransport.PutLittleEndianInt(request.Length, msg, 4);
            Array.Copy(request, 0, msg, 8, request.Length);
            return msg;
        }

        private byte[] packRequest(byte[] id, byte[] request, int value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(",");
            // Keeps only the low nine bits of value, so any larger input wraps into 0–511 before
            // it is written as decimal text.
            sb.Append(value & 0x1FF);
            string mode = sb.ToString();

            byte[] end = null;
            try
            {
                end = Encoding.UTF8.GetBytes(mode);
            }
            catch (Exception e)
            {
                return null;
            }

            byte[] msg = new byte[8 + request.Length + end.Length];

            Array.Copy(id, 0, msg, 0, ID_RECV.Length);
            mAdbTransport.PutLittleEndianInt(request.Length + end.Length, msg, 4);
            Array.Copy(request, 0, msg, 8, request.Length);
            Array.Copy(end, 0, msg, 8 + request.Length, end.Length);
            return msg;
        }

        /// <summary>
        /// Compares only the first four bytes, so both arrays must hold at least four.
        /// </summary>
        private static bool isMatched(byte[] a, byte[] b)
        {
            if ((a[0] != b[0]) || (a[1] != b[1]) || (a[2] != b[2]) || (a[3] != b[3]))
            {
                return false;
            }
            return true;
        }
    }
}
