using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Common.DownloadClasses;
using Xunit;

namespace BririLin.Tests
{
    /// <summary>HttpDownLoad against a local HTTP listener that honours Range and can cut a reply short.</summary>
    public class HttpDownLoadTests : IDisposable
    {
        /// <summary>
        /// (byte)(i * 7) repeats every 256 bytes. A resume at the wrong offset therefore shows as a
        /// mismatch, unless the error is a multiple of 256.
        /// </summary>
        readonly byte[] content = Enumerable.Range(0, 300000).Select(i => (byte)(i * 7)).ToArray();
        readonly HttpListener listener = new HttpListener();
        readonly string url;
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// -1 turns the cut off, and slowAfter works the same way.
        /// </summary>
        int cutAfter = -1;
        int slowAfter = -1;
        bool chunked;
        string disposition;

        public HttpDownLoadTests()
        {
            // Binding to port 0 yields a free port, which is released and then given to
            // HttpListener. Another process could take it in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = string.Format("http://127.0.0.1:{0}/app.apk", port);
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            // A background thread, so it cannot keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // After Dispose closes the listener, GetContext throws, and the outer catch
                    // ends the loop.
                    HttpListenerContext ctx = listener.GetContext();
                    int start = 0;
                    string range = ctx.Request.Headers["Range"];
                    if (range != null)
                    {
                        // Only the form "bytes=N-" is handled; any end value is ignored.
                        start = int.Parse(range.Replace("bytes=", "").Split('-')[0]);
                        ctx.Response.StatusCode = 206;
                        ctx.Response.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", start, content.Length - 1, content.Length));
                    }
                    if (chunked) ctx.Response.SendChunked = true;
                    else ctx.Response.ContentLength64 = content.Length - start;
                    if (disposition != null) ctx.Response.AddHeader("Content-Disposition", disposition);
                    try
                    {
                        Stream o = ctx.Response.OutputStream;
                        for (int off = start; off < content.Length; off += 4096)
                        {
                            // Only ranged requests are cut, and only once. Resetting cutAfter lets
                            // the resuming request run to the end.
                            if (range != null && cutAfter >= 0 && off >= cutAfter) { cutAfter = -1; ctx.Response.Abort(); break; }
                            // A 50 ms pause per 4096-byte block keeps the download running long
                            // enough to be closed.
                            if (slowAfter >= 0 && off >= slowAfter) Thread.Sleep(50);
                            o.Write(content, off, Math.Min(4096, content.Length - off));
                        }
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            listener.Close();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void DownloadFile_ResumesAfterCut()
        {
            cutAfter = 100000;
            var first = new HttpDownLoad(url, dir, "app.apk");
            Assert.ThrowsAny<Exception>(() => first.DownloadFile());
            long partial = new FileInfo(Path.Combine(dir, "app.apk.tmp")).Length;
            Assert.InRange(partial, 1, content.Length - 1);

            int lastProgress = -1;
            var second = new HttpDownLoad(url, dir, "app.apk");
            second.ProgressChangedWork = p => lastProgress = p;
            second.DownloadFile();

            Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "app.apk")));
            Assert.False(File.Exists(Path.Combine(dir, "app.apk.tmp")));
            Assert.Equal(80, lastProgress);
        }

        [Fact]
        public void ReplyWithoutLength_IsReadWhole_AndAQuotedFileNameKeepsTheName()
        {
            // A chunked reply has no Content-Length, so the client must read until the stream
            // ends.
            chunked = true;
            disposition = "attachment; filename=\"app.apk\"";
            new HttpDownLoad(url, dir, "app.apk").DownloadFile();
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(dir, "app.apk")));
            // the update list is read the same way
            Assert.NotEqual("", new AutoUpdate.AppUpdater().DownAutoUpdateFile(url));
        }

        [Fact]
        public void DownloadFile_StopsWhenCloseIsRaised()
        {
            slowAfter = 8192;
            CloseHttpRequest close = null;
            var download = new HttpDownLoad(url, dir, "app.apk");
            // The delegate is filled in through the ref argument. It is null until then, hence the
            // check below.
            download.SetClose(ref close);
            download.ProgressChangedWork = p => { if (close != null) close(); };

            Assert.ThrowsAny<Exception>(() => download.DownloadFile());
            // A stopped download must not leave the final file behind.
            Assert.False(File.Exists(Path.Combine(dir, "app.apk")));
        }
    }
}
