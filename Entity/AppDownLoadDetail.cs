namespace Entity
{
    /// <summary>
    /// 应用下载信息（服务器返回）
    /// </summary>
    public class AppDownLoadDetail
    {
        public string downloadUrl { get; set; }
        public string callBackUrl { get; set; }
    }

    /// <summary>
    /// 下载记录
    /// </summary>
    public class DownLoadNote
    {
        /// <summary>
        /// 安装来源
        /// </summary>
        public enum InstallSource
        {
            应用市场, New_Product, YUNGUANGUNJATUIDONG
        }
    }
}
