namespace Common.Enmu
{
    /// <summary>
    /// Unnumbered, so the order defines the values, with waiting at 0.
    /// </summary>
    public enum EnumTransferTaskStatus
    {
        /// <summary>
        /// 等待中
        /// </summary>
        waiting,
        /// <summary>
        /// 正在进行
        /// </summary>
        running,
        /// <summary>
        /// 暂停
        /// </summary>
        paused,
        /// <summary>
        /// 完成
        /// </summary>
        completed,
        /// <summary>
        /// 错误
        /// </summary>
        error,
        IsWait = waiting,
        Running = running, Transfing = running, IsGoning = running, 显示中 = running,
        Pause = paused, Paused = paused, 暂停 = paused,
        Completed = completed, Complete = completed, Successed = completed, Succeed = completed, 任务完成 = completed,
        Error = error, Failed = error, Failure = error, IsFailed = error, 任务失败 = error
    }
}
