using System;

namespace Common.DownloadClasses
{
    /// <summary>
    /// 下载状态
    /// </summary>
    public class DownLoadState
    {
        /// <summary>
        /// Both URL fields get the same value from HttpDownLoad, because a redirect is not traced.
        /// </summary>
        public string RequestUrl;
        public string ResponseUrl;
        public string FileName;
        public string AttachmentName;
        /// <summary>
        /// 已下载的字节数（长度未知时为进度值）
        /// </summary>
        public int Position;
        /// <summary>
        /// 总长度，-100表示未知
        /// </summary>
        public long Length;
        /// <summary>
        /// HttpDownLoad passes its one 64 KB read buffer here each time, so its contents change
        /// after the event returns.
        /// </summary>
        public byte[] Data;

        public DownLoadState(string requestUrl, string responseUrl, string fileName, string attachmentName, int position, long length, byte[] data)
        {
            this.RequestUrl = requestUrl;
            this.ResponseUrl = responseUrl;
            this.FileName = fileName;
            this.AttachmentName = attachmentName;
            this.Position = position;
            this.Length = length;
            this.Data = data;
        }
    }

    public class DownLoadEventArgs : EventArgs
    {
        public DownLoadState DownloadState { get; private set; }

        public DownLoadEventArgs(DownLoadState state)
        {
            this.DownloadState = state;
        }
    }
}
