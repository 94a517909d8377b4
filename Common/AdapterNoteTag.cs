namespace Common
{
    /// <summary>
    /// 适配记录类型
    /// </summary>
    public enum AdapterNoteTag
    {
        /// <summary>
        /// 没有
        /// </summary>
        None = 0,
        /// <summary>
        /// 成功 
        /// </summary>
        Success = 1,
        /// <summary>
        /// 失败 
        /// </summary>
        Fail = 2,
        /// <summary>
        /// 取消 
        /// </summary>
        Cancel = 3,
        /// <summary>
        /// 提取
        /// </summary>
        Extract = 4,
        /// <summary>
        /// 调试状态
        /// </summary>
        Debug = 5,
        /// <summary>
        /// 调试状态附带其他操作
        /// </summary>
        DebugAndOtherOperate = 6,
        /// <summary>
        /// 其他操作 
        /// </summary>
        OtherOprate = 7
    }

}
