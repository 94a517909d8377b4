namespace Common
{
    /// <summary>
    /// 手机安装状态
    /// </summary>
    public enum InstallStatus
    {
        /// <summary>
        /// 安装中
        /// </summary>
        Installing=0,

        /// <summary>
        /// 已安装
        /// </summary>
        Installed = 1
    }
}
