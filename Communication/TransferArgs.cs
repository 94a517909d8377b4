using System;

namespace Communication
{
    /// <summary>
    /// 上传进度
    /// </summary>
    public class UpFileEventArgs : EventArgs
    {
        public int Percent;
        /// <summary>已发送的字节数</summary>
        public long UpTotal;
    }

    /// <summary>
    /// 导出进度
    /// </summary>
    public class ExportFileEventArgs : EventArgs
    {
        public int Percent;
    }

    /// <summary>
    /// 传输进度：numerator/denominator 为当前文件的字节，index/num 为第几个/共几个
    /// </summary>
    public struct ProgressInfo
    {
        public long numerator;
        public long denominator;
        public int index;
        public int num;
    }

    public delegate void SetProgress(ProgressInfo info);

    /// <summary>返回 true 时停止传输</summary>
    public delegate bool WorkCancel();

    /// <summary>暂停时阻塞，继续后返回</summary>
    public delegate void WorkPause();

    /// <summary>下载出错时调用，path 为出错的文件</summary>
    public delegate void DownErrorDo(string path);
}
