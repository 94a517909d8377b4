namespace Common.Log
{
    /// <summary>
    /// 日志文件类别（值即日志编号）
    /// </summary>
    public static class LogFile
    {
        public const int ErrorLog = 0;
    }
}
