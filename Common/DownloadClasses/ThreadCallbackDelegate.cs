using System.Net;

namespace Common.DownloadClasses
{
    /// <summary>
    /// 线程回调
    /// </summary>
    /// <param name="S"></param>
    /// <param name="s"></param>
    /// <param name="I"></param>
    /// <param name="i"></param>
    public delegate void ThreadCallbackHandler(string S, string s, int I, long i);
    /// <summary>
    /// 线程回调
    /// </summary>
    /// <param name="S"></param>
    /// <param name="s"></param>
    /// <param name="I"></param>
    /// <param name="i"></param>
    /// <param name="hwrp"></param>
    public delegate void ThreadCallbackSecondHandler(string S, string s, int I, long i, HttpWebResponse hwrp);
}
