using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// 运管推送的应用列表
    /// </summary>
    public class YunGuanApps
    {
        public string channelId { get; set; }
        public List<ForcePushOrSilenceApp> Apps { get; set; }
    }

    /// <summary>
    /// 强制推送或静默安装的应用
    /// </summary>
    public class ForcePushOrSilenceApp
    {
        public long appId { get; set; }
        public string packageName { get; set; }
        /// <summary>
        /// 0：网管静默安装
        /// </summary>
        public int isSilence { get; set; }
    }

    /// <summary>
    /// 发给守护程序的应用列表
    /// </summary>
    public class SendToCoundaemomApps
    {
        public string box_id { get; set; }
        public string imei { get; set; }
        public string channel_id { get; set; }
        public long user_id { get; set; }
        public List<CoundaemomPackage> packages { get; set; }
    }

    public class CoundaemomPackage
    {
        public string packageId { get; set; }
        public string packageName { get; set; }
    }
}
