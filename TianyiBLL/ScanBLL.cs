using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AdbAdapter;
using Common;
using Entity;
using Newtonsoft.Json;
using TianyiDAL;

namespace TianyiBLL
{
    /// <summary>
    /// 体检：各步骤的应用、手机剩余空间、手机上的黑名单应用、已修复手机的记录（本地表 ScanPhoneInfo）
    /// </summary>
    public class BLLUpAppManager
    {
        private static List<CacheAppBlackList> s_CleanApps = new List<CacheAppBlackList>();

        private static readonly string[] s_PhoneColumns = { "SerialNum", "Brand", "Imis", "Imei", "InstallTime:System.DateTime" };

        public string GetUserID()
        {
            return SystemInfo.GetUserId();
        }

        /// <summary>
        /// 服务器为这一步推荐的应用
        /// </summary>
        public List<AppDownLoadDetail> GetScanAppInfosByStep(string stepNum)
        {
            string result = "", error = "";
            if (!HttpHelper.GetResponse(string.Format("{0}?step={1}&userid={2}", Config.GetObj.ScanAppUrl, stepNum, GetUserID()), ref result, ref error))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<List<AppDownLoadDetail>>(result);
        }

        /// <summary>
        /// SD 卡剩余空间的百分比
        /// </summary>
        public double RemainingSpacePercentage()
        {
            Communication.PhoneInfo info = CurrentDeviceDetailInfo.PhoneDetailInfo;
            if (info == null || info.sd_rom <= 0)
            {
                return 0;
            }
            return (info.sd_rom - info.use_sd_rom) * 100.0 / info.sd_rom;
        }

        /// <summary>
        /// 已下载的体检应用
        /// </summary>
        public List<ScanAppInfo> GetScanAppInfos()
        {
            return CacheScanAppMgr.GetApps().Select(app => new ScanAppInfo
            {
                appName = app.appName,
                appRemarks = app.appContent,
                AppSize = CacheScanAppMgr.GetAppSize(app).ToString()
            }).ToList();
        }

        /// <summary>
        /// 手机上的黑名单应用（ScanExistenceBlackList 查出）
        /// </summary>
        public List<CacheAppBlackList> GetCleanAppInfos()
        {
            return s_CleanApps;
        }

        /// <summary>
        /// 查出当前手机上安装了的黑名单应用
        /// </summary>
        public void ScanExistenceBlackList()
        {
            List<CacheAppBlackList> found = new List<CacheAppBlackList>();
            List<AppBlackListInfo> blackList = BLLPhoneScanHelper.GetBlackList(GetUserID());
            string serial = CurrentDeviceDetailInfo.DeviceNumber;
            if (blackList != null && !string.IsNullOrEmpty(serial))
            {
                foreach (AppBlackListInfo app in blackList)
                {
                    if (AdbHelper.GetInstance().AppIsExist(serial, app.packageName))
                    {
                        found.Add(new CacheAppBlackList { packageName = app.packageName });
                    }
                }
            }
            s_CleanApps = found;
        }

        public void SaveScanPhoneInfo(ScanPhoneInfo info)
        {
            DataSet set = LocalStore.Load("ScanPhoneInfo", s_PhoneColumns);
            foreach (DataRow old in set.Tables[0].Select(string.Format("SerialNum = '{0}'", info.SerialNum.Replace("'", "''"))))
            {
                old.Delete();
            }
            set.Tables[0].Rows.Add(info.SerialNum, info.Brand, info.Imis, info.Imei, info.InstallTime);
            LocalStore.Save(set);
        }

        /// <summary>
        /// 删掉已过了体检间隔的记录
        /// </summary>
        public void DeletePhoneScanInfo()
        {
            DataSet set = LocalStore.Load("ScanPhoneInfo", s_PhoneColumns);
            DateTime oldest = DateTime.Now.AddMinutes(-ScanManager.Instance.GetScanInterval());
            foreach (DataRow row in set.Tables[0].Rows.Cast<DataRow>().ToList())
            {
                if ((DateTime)row["InstallTime"] < oldest)
                {
                    row.Delete();
                }
            }
            LocalStore.Save(set);
        }

        /// <summary>
        /// 这部手机的修复记录；没有时返回 null
        /// </summary>
        public ScanPhoneInfo GetScanPhoneInfoByCondition(string serial, string brand, string imei)
        {
            DataRow row = LocalStore.Load("ScanPhoneInfo", s_PhoneColumns).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => (string)r["SerialNum"] == serial && (string)r["Brand"] == brand && (string)r["Imei"] == imei);
            if (row == null)
            {
                return null;
            }
            return new ScanPhoneInfo { SerialNum = serial, Brand = brand, Imei = imei, Imis = row["Imis"].ToString(), InstallTime = (DateTime)row["InstallTime"] };
        }
    }

    /// <summary>
    /// 黑名单：服务器下发的列表，删除手机上的黑名单应用并上报
    /// </summary>
    public static class BLLPhoneScanHelper
    {
        public static List<AppBlackListInfo> GetBlackList(string userId)
        {
            string result = "", error = "";
            if (!HttpHelper.GetResponse(string.Format("{0}?userid={1}", Config.GetObj.BlackListUrl, userId), ref result, ref error))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<List<AppBlackListInfo>>(result);
        }

        /// <summary>
        /// 从手机上卸载；失败时返回 null
        /// </summary>
        public static AppBlackUpList DeleteApp(string packageName, string userId)
        {
            if (!AdbHelper.GetInstance().Uninstall(CurrentDeviceDetailInfo.DeviceNumber, packageName))
            {
                return null;
            }
            return new AppBlackUpList { packageName = packageName, userId = userId, deleteTime = DateTime.Now };
        }

        /// <summary>
        /// 上报已删除的黑名单应用
        /// </summary>
        public static void BlackUpInfo(List<AppBlackUpList> list)
        {
            foreach (AppBlackUpList item in list)
            {
                string result = "", error = "";
                HttpHelper.GetResponse(string.Format("{0}?userid={1}&packageName={2}&time={3:yyyyMMddHHmmss}",
                    Config.GetObj.BlackUpUrl, item.userId, Uri.EscapeDataString(item.packageName), item.deleteTime), ref result, ref error);
            }
        }
    }

    /// <summary>
    /// 已下载的体检应用（本地表 CacheScanApp；安装包在 Config.AppLib 下，名为 Scan_应用号_应用名.apk）
    /// </summary>
    public static class CacheScanAppMgr
    {
        private static readonly string[] s_Columns = { "AppId", "appName", "PackageName", "appContent", "versionCode", "versionName" };
        private static readonly object s_Lock = new object();

        private static string FilePath(CacheScanAppInfo app)
        {
            return Path.Combine(Config.GetObj.AppLib, Utilitier.Replace(string.Format("Scan_{0}_{1}.apk", app.AppId, app.appName)));
        }

        public static long GetAppSize(CacheScanAppInfo app)
        {
            FileInfo file = new FileInfo(FilePath(app));
            return file.Exists ? file.Length : 0;
        }

        public static List<CacheScanAppInfo> GetApps()
        {
            return LocalStore.Load("CacheScanApp", s_Columns).Tables[0].Rows.Cast<DataRow>().Select(r => new CacheScanAppInfo
            {
                AppId = r["AppId"].ToString(),
                appName = r["appName"].ToString(),
                PackageName = r["PackageName"].ToString(),
                appContent = r["appContent"].ToString(),
                versionCode = r["versionCode"].ToString(),
                versionName = r["versionName"].ToString()
            }).ToList();
        }

        /// <summary>
        /// 安装包已不在的记录标记为待删除
        /// </summary>
        public static void ExistenceAppInstall()
        {
            lock (s_Lock)
            {
                DataSet set = LocalStore.Load("CacheScanApp", s_Columns);
                foreach (DataRow row in set.Tables[0].Rows.Cast<DataRow>().ToList())
                {
                    if (!File.Exists(FilePath(new CacheScanAppInfo { AppId = row["AppId"].ToString(), appName = row["appName"].ToString() })))
                    {
                        row["AppId"] = "";
                    }
                }
                LocalStore.Save(set);
            }
        }

        /// <summary>
        /// 删除标记为待删除的记录
        /// </summary>
        public static void DeleteAppInstallInfo()
        {
            lock (s_Lock)
            {
                DataSet set = LocalStore.Load("CacheScanApp", s_Columns);
                foreach (DataRow row in set.Tables[0].Select("AppId = ''"))
                {
                    row.Delete();
                }
                LocalStore.Save(set);
            }
        }

        public static CacheScanAppInfo GetApp(string appId)
        {
            return GetApps().FirstOrDefault(a => a.AppId == appId);
        }

        public static void UpDateAppInfo(CacheScanAppInfo app)
        {
            lock (s_Lock)
            {
                DataSet set = LocalStore.Load("CacheScanApp", s_Columns);
                foreach (DataRow row in set.Tables[0].Select(string.Format("AppId = '{0}'", app.AppId.Replace("'", "''"))))
                {
                    row.ItemArray = new object[] { app.AppId, app.appName, app.PackageName, app.appContent, app.versionCode, app.versionName };
                }
                LocalStore.Save(set);
            }
        }

        public static void SaveAppInfo(CacheScanAppInfo app)
        {
            lock (s_Lock)
            {
                DataSet set = LocalStore.Load("CacheScanApp", s_Columns);
                foreach (DataRow row in set.Tables[0].Select(string.Format("AppId = '{0}'", app.AppId.Replace("'", "''"))))
                {
                    row.Delete();
                }
                set.Tables[0].Rows.Add(app.AppId, app.appName, app.PackageName, app.appContent, app.versionCode, app.versionName);
                LocalStore.Save(set);
            }
        }
    }
}
