using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// 手机体检设置（服务器下发）
    /// </summary>
    public class PhoneScanInfo
    {
        public List<operateStep> operateStep = new List<operateStep>();
        /// <summary>"0" 显示取消按钮</summary>
        public string physicalSwitch;
        /// <summary>"0" 显示修复按钮，其他自动修复</summary>
        public string clearSwitch;
        /// <summary>机型评分</summary>
        public string modelReted;
        /// <summary>剩余空间百分比下限</summary>
        public string percent;
    }

    /// <summary>
    /// 某机型的体检设置（ScanManager.GetScanIsValid）
    /// </summary>
    public class ScanInfo : PhoneScanInfo
    {
        public string brand;
    }

    /// <summary>
    /// 体检步骤：stepTime 为秒数
    /// </summary>
    public class operateStep
    {
        public string stepNum;
        public string stepName;
        public string stepTime;
    }

    /// <summary>
    /// 已修复的手机
    /// </summary>
    public class ScanPhoneInfo
    {
        public string Brand;
        public string Imis;
        public string Imei;
        public string SerialNum;
        public DateTime InstallTime;
    }

    /// <summary>
    /// 体检推荐的应用
    /// </summary>
    public class ScanAppInfo
    {
        public string AppSize;
        public string appName;
        public string appRemarks;
    }

    /// <summary>
    /// 手机上的黑名单应用
    /// </summary>
    public class CacheAppBlackList
    {
        public int AppUsageSize;
        public string packageName;
    }

    /// <summary>
    /// 已删除的黑名单应用（上报）
    /// </summary>
    public class AppBlackUpList
    {
        public string packageName;
        public string userId;
        public DateTime deleteTime;
    }

    /// <summary>
    /// 已下载的体检应用
    /// </summary>
    public class CacheScanAppInfo
    {
        public string appName;
        public string AppId;
        public string PackageName;
        public string appContent;
        public string versionCode;
        public string versionName;
    }
}
