using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Communication
{
    /// <summary>
    /// 与手机端精灵的连接：本机端口经 adb forward 转到手机。
    /// 协议：每个请求、应答是一行 JSON；带文件的请求或应答在这一行后紧跟 length 个字节。
    /// </summary>
    public class ConnectPhone
    {
        protected const string Host = "127.0.0.1";
        protected int m_Port;

        public ConnectPhone(int port)
        {
            m_Port = port;
        }

        /// <summary>
        /// 发送一个请求并读出应答；连接失败或应答 ok 为 false 时返回 null，error 为原因
        /// </summary>
        /// <param name="length">请求后紧跟发送的字节数（reader 不为 null 时）</param>
        /// <param name="reader">读出要发送的内容，返回读到的字节数</param>
        /// <param name="sent">每发送一块后调用（参数为已发送的字节数），可阻塞（暂停）或抛出异常（取消）</param>
        /// <param name="writer">应答后紧跟的内容（length 个字节）逐块交给它</param>
        /// <param name="received">每收到一块后调用（已收到、总字节数）</param>
        protected JObject Request(JObject request, out string error, long length = 0, Func<byte[], int> reader = null, Action<long> sent = null,
            Action<byte[]> writer = null, Action<long, long> received = null)
        {
            error = "";
            try
            {
                // Every request opens its own connection. It is disposed on every exit, including
                // the early returns and exceptions.
                using (TcpClient client = new TcpClient(Host, m_Port))
                using (NetworkStream stream = client.GetStream())
                {
                    if (reader != null)
                    {
                        // length is only added when a body follows the line, so the phone knows
                        // how many raw bytes come after the JSON.
                        request["length"] = length;
                    }
                    WriteLine(stream, request);
                    byte[] buffer = new byte[64 * 1024];
                    long done = 0;
                    // If the reader runs out before length bytes are sent, EndOfStreamException is
                    // thrown and reported through error.
                    while (reader != null && done < length)
                    {
                        int n = reader(buffer);
                        if (n <= 0)
                        {
                            throw new EndOfStreamException();
                        }
                        stream.Write(buffer, 0, n);
                        done += n;
                        if (sent != null)
                        {
                            // sent may block to pause or throw to cancel. An exception aborts the
                            // connection and ends in the catch below.
                            sent(done);
                        }
                    }
                    JObject answer = ReadLine(stream);
                    if (answer == null)
                    {
                        error = "手机没有应答";
                        return null;
                    }
                    if (!(bool)answer["ok"])
                    {
                        error = (string)answer["error"];
                        return null;
                    }
                    // The body is read only when a writer is given. Without one, any bytes after
                    // the answer line are left unread and the connection is closed.
                    long total = writer == null ? 0 : (long)answer["length"];
                    for (done = 0; done < total; )
                    {
                        // At most the remaining byte count is read, so nothing past the body is
                        // consumed. Each chunk is copied because buffer is reused on the next pass
                        // while writer may keep the array.
                        int n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, total - done));
                        if (n <= 0)
                        {
                            throw new EndOfStreamException();
                        }
                        byte[] chunk = new byte[n];
                        Array.Copy(buffer, chunk, n);
                        writer(chunk);
                        done += n;
                        if (received != null)
                        {
                            received(done, total);
                        }
                    }
                    return answer;
                }
            }
            catch (Exception ex)
            {
                // Every failure, cancellation included, returns null. Callers can only tell them
                // apart by the message.
                error = ex.Message;
                return null;
            }
        }

        protected static void WriteLine(Stream stream, JObject message)
        {
            // Formatting.None keeps the JSON on one line, because the newline ends the frame. The
            // flush pushes the line out before any body bytes or reads.
            byte[] line = Encoding.UTF8.GetBytes(message.ToString(Formatting.None) + "\n");
            stream.Write(line, 0, line.Length);
            stream.Flush();
        }

        /// <summary>
        /// 读一行 JSON；连接关闭时返回 null
        /// </summary>
        protected static JObject ReadLine(Stream stream)
        {
            MemoryStream line = new MemoryStream();
            int b;
            // The line is read byte by byte so nothing past the newline is consumed; a buffered
            // reader could swallow the start of a following file body. Bytes are decoded only once
            // the line is complete, so multi-byte UTF-8 characters are never split. If the stream
            // closes mid-line, the partial line is dropped and null is returned.
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.WriteByte((byte)b);
            }
            return JObject.Parse(Encoding.UTF8.GetString(line.ToArray()));
        }
    }
}
