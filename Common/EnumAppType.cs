namespace Common
{
    /// <summary>
    /// Zero is the white list, so an unset field defaults to it.
    /// </summary>
    public enum EnumAppType
    {
        /// <summary>
        /// 白名单
        /// </summary>
        AppWhiteList = 0,

        /// <summary>
        /// 黑名单
        /// </summary>
        AppBlackList = 1
    }
}
