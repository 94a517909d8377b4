namespace Entity
{
    /// <summary>
    /// 错误日志
    /// </summary>
    public class ErrorNoteStruct
    {
        /// <summary>
        /// 错误来源
        /// </summary>
        public enum ErrorSource
        {
            COMMON, Client, BririLin, Business
        }
    }
}
