/*
 * Downloads one URL into SavePath and reports progress as a value from 0 to 80 through
 * ProgressChangedWork. A first request is used only for its headers, to learn the length and the
 * server's file name. A second, ranged request then resumes from any existing "<name>.tmp" file
 * and appends to it. The .tmp file is renamed to the final name only after the body is complete.
 * CancelHttp, which SetClose attaches to a caller's CloseHttpRequest delegate, aborts whichever
 * request the shared client field holds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

namespace Common.DownloadClasses
{
    public class HttpDownLoad
    {
        /// <summary>
        /// Receives the scaled progress computed in OnDataReceive, not a raw byte count.
        /// </summary>
        public delegate void ProgressChangedHandler(int process);
        public ProgressChangedHandler ProgressChangedWork;

        private string _savePath;
        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        private string _DownLoadUrl;
        public string DownLoadUrl
        {
            get { return _DownLoadUrl; }
            set { _DownLoadUrl = value; }
        }
        /// <summary>
        /// Shared between DownloadFile and CancelHttp, so a cancel call aborts whichever of the two
        /// requests is current; both methods set it back to null.
        /// </summary>
        HttpWebRequest client;

        public HttpDownLoad(string url, string savePath, string fileName)
        {
            this.DownLoadUrl = url;
            this.SavePath = savePath;
            this.FileName = fileName;
        }
        public void SetClose(ref CloseHttpRequest tmpClose)
        {
            // Removing before adding leaves exactly one CancelHttp subscription for this instance,
            // however often SetClose is called with the same delegate.
            tmpClose -= new CloseHttpRequest(CancelHttp);
            tmpClose += new CloseHttpRequest(CancelHttp);
        }
        /// <summary>
        /// 得到文件名
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public string GetFileName(WebResponse response)
        {
            try
            {
                string cd = response.Headers["Content-Disposition"];
                if (string.IsNullOrEmpty(cd))
                {
                    return null;
                }
                // The capture stops at a quote or a semicolon, for example `attachment;
                // filename="app.apk"` gives "app.apk".
                Match match = Regex.Match(cd, ".*filename=\"?([^\";]*)");
                if (match.Success)
                {
                    // 只取文件名本身，去掉引号和目录部分，文件只保存在SavePath下
                    return Path.GetFileName(match.Groups[1].Value.Replace('\\', '/'));
                }
            }
            catch { }
            // A missing header, no match or any exception while reading gives null.
            return null;
        }

        public void DownloadFile()
        {

            // This 64 KB buffer is reused for every read and is also handed to each DownLoadState.
            byte[] bt = new byte[64 * 1024];
            FileStream fs = null;
            HttpWebResponse wbResponse = null;
            Stream stream = null;
            try
            {
                client = WebRequest.Create(DownLoadUrl) as HttpWebRequest;
                client.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                client.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 6.1; zh-CN; rv:1.9.2.4) Gecko/20100611 Firefox/3.6.4";
                client.Headers["Accept-Language"] = "zh-cn,zh;q=0.5";
                client.Headers["Accept-Charset"] = "utf-8";
                client.Headers["Cache-Control"] = "max-age=0";
                client.Timeout = 30000;
                client.AllowAutoRedirect = true;
                wbResponse = client.GetResponse() as HttpWebResponse;
                // -100 marks an unknown length (none or zero given); every later check tests for
                // that value.
                long total = wbResponse.ContentLength <= 0 ? -100 : wbResponse.ContentLength;

                string tmpFileName = ChineseSpell.GetChineseSpell(GetFileName(wbResponse));
                // Naming rules: with neither name, the download fails. With only the server name,
                // it is used. With both, the caller's base name is kept and given the server's
                // extension, for example FileName "qq.zip" and server name "QQ_v2.apk" give
                // "qq.apk".
                if (string.IsNullOrEmpty(FileName) && string.IsNullOrEmpty(tmpFileName))
                {
                    throw new Exception("Get File Name Exception");
                }
                if (string.IsNullOrEmpty(FileName))
                {
                    FileName = tmpFileName;
                }
                else if (!string.IsNullOrEmpty(FileName) && !string.IsNullOrEmpty(tmpFileName))
                {
                    string tmpExtension = Path.GetExtension(tmpFileName);

                    if (!Path.GetExtension(this.FileName).Equals(tmpExtension))
                    {
                        FileName = string.Format("{0}{1}", Path.GetFileNameWithoutExtension(this.FileName), tmpExtension);
                    }
                }

                // The first response served only for its headers; it is aborted before its body is
                // read, and the data comes from the ranged request below.
                client.Abort();
                wbResponse.Close();
                if (!Directory.Exists(SavePath))
                {
                    Directory.CreateDirectory(SavePath);
                }
                string filePath = string.Format(@"{0}\{1}", SavePath, FileName);
                if (File.Exists(filePath))
                {
                    // An existing final file is removed up front so File.Move at the end can
                    // succeed; a leftover .tmp file is kept so the download can resume.
                    File.Delete(filePath);
                }
                string tmpFilePath = string.Format("{0}.tmp", filePath);
                // OpenOrCreate keeps any bytes from an earlier partial attempt, and FileShare.None
                // stops other writers while the download runs.
                fs = new FileStream(tmpFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                // 没有长度（如分块传输）时同样下载，读到结束为止
                if (total > fs.Length || total == -100)
                {
                    int startPos = 0;
                    if (fs.Length <= Int32.MaxValue)
                    {
                        // Resuming starts at the current .tmp length, and new bytes are written
                        // after it, for example 1,048,576 bytes on disk gives a Range request
                        // starting at 1048576.
                        startPos = (int)fs.Length;
                        fs.Seek(startPos, SeekOrigin.Begin);
                    }
                    else
                    {
                        startPos = 0;
                        fs.Seek(Int32.MaxValue, SeekOrigin.Begin);
                    }

                    client = WebRequest.Create(DownLoadUrl) as HttpWebRequest;
                    client.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                    client.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 6.1; zh-CN; rv:1.9.2.4) Gecko/20100611 Firefox/3.6.4";
                    client.Headers["Accept-Language"] = "zh-cn,zh;q=0.5";
                    client.Headers["Accept-Charset"] = "utf-8";
                    client.Headers["Cache-Control"] = "max-age=0";
                    client.Timeout = 30000;
                    client.AllowAutoRedirect = true;
                    // AddRange(startPos) sends "Range: bytes=startPos-", asking for everything
                    // from that offset to the end.
                    client.AddRange(startPos);
                    wbResponse = client.GetResponse() as HttpWebResponse;


                    // A server that ignores the range answers 200 with the whole body, so the .tmp
                    // file is truncated rather than having the full body appended after the old
                    // bytes.
                    if (wbResponse.StatusCode != HttpStatusCode.PartialContent)
                    {
                        fs.Close();
                        fs = new FileStream(tmpFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    }
                    int rangeStart = 0;
                    // Reads the start offset the server actually used, for example "bytes
                    // 1048576-2097151/2097152" gives 1048576; it is added to the byte counts so
                    // progress is measured against the whole file.
                    string contentRange = wbResponse.Headers["Content-Range"];
                    if (!string.IsNullOrEmpty(contentRange))
                    {
                        contentRange = contentRange.Replace("bytes ", "");
                        contentRange = contentRange.Substring(0, contentRange.IndexOf("-"));
                        rangeStart = Convert.ToInt32(contentRange);
                    }
                    // For a 206 reply this is the remaining byte count, so the full size is total
                    // + rangeStart, for example 1,048,576 + 1,048,576 = 2,097,152.
                    total = wbResponse.ContentLength <= 0 ? -100 : wbResponse.ContentLength;

                    stream = wbResponse.GetResponseStream();
                    int size = 0;
                    int tmpSize = 0;
                    int perSize = 0;

                    while (true)
                    {
                        size = stream.Read(bt, 0, bt.Length);

                        if (size > 0)
                        {
                            fs.Write(bt, 0, size);
                            // Flushing after each chunk keeps the .tmp file current on disk, so an
                            // abort leaves a file that a later call can resume.
                            fs.Flush();
                            perSize += size;
                            int tmpPer = perSize + rangeStart;
                            if (total == -100)
                            {
                                // With no known length, progress is the chunk count plus one,
                                // capped at 60, and OnDataReceive passes it through unchanged.
                                tmpPer = tmpSize + 1;
                                if (tmpPer > 60)
                                {
                                    tmpPer = 60;
                                }
                            }
                            DownLoadState downLoadState = new DownLoadState(DownLoadUrl, DownLoadUrl, filePath, filePath, tmpPer, total + rangeStart, bt);
                            DownLoadEventArgs e = new DownLoadEventArgs(downLoadState);
                            this.OnDataReceive(e);
                            // A known-length download stops once this response's bytes are all in;
                            // an unknown-length one ends only when Read returns 0.
                            if (total != -100 && perSize >= total)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (total != -100)
                            {
                                // The stream ended before the announced length; the bytes received
                                // so far stay in the .tmp file.
                                throw new Exception("download fail");
                            }
                            // Completion of an unknown-length download reports 80, the same top
                            // value a finished known-length download reaches.
                            DownLoadState downLoadState = new DownLoadState(DownLoadUrl, DownLoadUrl, filePath, filePath, 80, -100, bt);
                            DownLoadEventArgs e = new DownLoadEventArgs(downLoadState); this.OnDataReceive(e);
                            break;
                        }
                        tmpSize++;
                    }
                }
                fs.Flush();
                fs.Close();
                fs = null;

                // The final name appears only after the whole body has been written.
                File.Move(tmpFilePath, filePath);
            }
            catch (Exception ex)
            {
                // Every failure is passed to the caller, including the exception a request fails
                // with after CancelHttp aborts it.
                throw ex;
            }
            finally
            {
                // This cleanup runs on success, failure and cancellation alike.
                if (client != null)
                {
                    client.Abort();
                    client = null;
                }
                if (fs != null)
                {
                    fs.Dispose(); fs.Close();
                }

                if (wbResponse != null)
                {
                    wbResponse.Close();
                }

                if (stream != null)
                {
                    stream.Dispose(); stream.Close();
                }
            }

        }
        /// <summary>
        /// 取消请求
        /// </summary>
        public void CancelHttp()
        {
            // Aborting makes a pending GetResponse or body read in DownloadFile fail with an
            // exception.
            if (client != null)
            {
                client.Abort();
                client = null;
            }
        }
        /// <summary>
        /// 下载触发事件
        /// </summary>
        /// <param name="e"></param>
        private void OnDataReceive(DownLoadEventArgs e)
        {
            if (this.ProgressChangedWork != null)
            {
                int per = 0;
                if (e.DownloadState.Length != -100)
                {
                    // A known length scales to 0–80, for example Position 1,048,576 of Length
                    // 2,097,152 gives 0.5 × 80 = 40.
                    per = (int)(e.DownloadState.Position == 0 ? 0 : (e.DownloadState.Position / (float)e.DownloadState.Length * 80));
                }
                else
                {
                    // For an unknown length, Position already holds a ready value (1–60, or 80 at
                    // the end).
                    per = e.DownloadState.Position;
                }
                this.ProgressChangedWork(per);
            }
        }
    }
}
