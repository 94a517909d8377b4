using Common.Enum;

namespace Common.DownloadClasses
{
    /// <summary>
    /// 驱动进度更新回调  参数表示：总共下载数量 当前下载第几个 字节数 状态
    /// </summary>
    /// <param name="sumCount">总共下载数量</param>
    /// <param name="nowIndex">当前索引</param>
    /// <param name="oncesProcess">每次字节数</param>
    /// <param name="status">状态</param>
    public delegate void DownDriverProgressChanaged(int sumCount, int nowIndex, int oncesProcess, DownStatus status);
}
