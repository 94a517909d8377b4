namespace Entity
{
    /// <summary>
    /// 黑名单应用
    /// </summary>
    public class AppBlackListInfo
    {
        /// <summary>
        /// 1：弹出提示
        /// </summary>
        public int windowOnoff { get; set; }
        public string packageName { get; set; }
        public string appName { get; set; }
    }
}
