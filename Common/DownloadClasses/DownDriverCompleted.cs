namespace Common.DownloadClasses
{
    /// <summary>
    /// 驱动下载完成回调：参数表示是否全部下载完成
    /// </summary>
    /// <param name="IsAllCompleted"></param>
    public delegate void DownDriverCompleted(bool IsAllCompleted);


    /// <summary>
    /// 异常类型
    /// </summary>
    public enum ExceptionActions
    {
        /// <summary>
        /// 异常抛回
        /// </summary>
        Throw,
        /// <summary>
        /// 取消全部下载
        /// </summary>
        CancelAll,
        /// <summary>
        /// 继续下载
        /// </summary>
        Ignore,
        /// <summary>
        /// 重试
        /// </summary>
        Retry,
    }
}
