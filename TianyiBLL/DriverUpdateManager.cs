using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.DownloadClasses;
using Common.Enum;
using Entity;
using Newtonsoft.Json;
using TianyiDAL;

namespace TianyiBLL
{
    /// <summary>
    /// 手机驱动的更新：服务器的驱动列表中本机还没下载的，下载到程序目录下各自的 SavePath（本地表 PhoneDeviceDriver）
    /// </summary>
    public class DriverUpdateManager : IDriverUpdateManager
    {
        private static readonly string[] s_Columns = { "DeviceDriverID", "DownURL", "SavePath", "DownLoadStatus:System.Int32" };
        private HttpDownLoad m_Http;
        private bool m_Cancel;

        internal static List<PhoneDeviceDriver> LoadDrivers()
        {
            return LocalStore.Load("PhoneDeviceDriver", s_Columns).Tables[0].Rows.Cast<DataRow>().Select(r => new PhoneDeviceDriver
            {
                DeviceDriverID = r["DeviceDriverID"].ToString(),
                DownURL = r["DownURL"].ToString(),
                SavePath = r["SavePath"].ToString(),
                DownLoadStatus = (int)r["DownLoadStatus"]
            }).ToList();
        }

        private static void SaveDriver(PhoneDeviceDriver driver)
        {
            DataSet set = LocalStore.Load("PhoneDeviceDriver", s_Columns);
            foreach (DataRow row in set.Tables[0].Rows.Cast<DataRow>().Where(r => r["DeviceDriverID"].ToString() == driver.DeviceDriverID).ToList())
            {
                row.Delete();
            }
            set.Tables[0].Rows.Add(driver.DeviceDriverID, driver.DownURL, driver.SavePath, driver.DownLoadStatus);
            LocalStore.Save(set);
        }

        public bool CheckDriverHasUpdate(out List<PhoneDeviceDriver> PhoneDriverUpdateList)
        {
            PhoneDriverUpdateList = new List<PhoneDeviceDriver>();
            string result = "", error = "";
            if (!HttpHelper.GetResponse(Config.GetObj.DriverListUrl, ref result, ref error))
            {
                return false;
            }
            List<PhoneDeviceDriver> local = LoadDrivers();
            foreach (PhoneDeviceDriver driver in JsonConvert.DeserializeObject<List<PhoneDeviceDriver>>(result))
            {
                if (!local.Any(d => d.DeviceDriverID == driver.DeviceDriverID && d.DownURL == driver.DownURL && d.DownLoadStatus == 1))
                {
                    PhoneDriverUpdateList.Add(driver);
                }
            }
            return PhoneDriverUpdateList.Count > 0;
        }

        public bool CheckDriverHasUpdate()
        {
            List<PhoneDeviceDriver> list;
            return CheckDriverHasUpdate(out list);
        }

        public bool CheckDriverHasUpdate(out DataSet UpdateList)
        {
            List<PhoneDeviceDriver> list;
            bool has = CheckDriverHasUpdate(out list);
            UpdateList = LocalStore.Load("PhoneDeviceDriverUpdate", s_Columns);
            foreach (PhoneDeviceDriver driver in list)
            {
                UpdateList.Tables[0].Rows.Add(driver.DeviceDriverID, driver.DownURL, driver.SavePath, driver.DownLoadStatus);
            }
            return has;
        }

        /// <summary>
        /// 在后台线程逐个下载
        /// </summary>
        public void BeginDownLoad(List<PhoneDeviceDriver> downLoadList, string mainPath, DownDriverProgressChanaged dataReceive, DownDriverCompleted finishDataReceive)
        {
            m_Cancel = false;
            new Thread(() =>
            {
                bool all = true;
                for (int i = 0; i < downLoadList.Count && !m_Cancel; i++)
                {
                    PhoneDeviceDriver driver = downLoadList[i];
                    int index = i;
                    try
                    {
                        m_Http = new HttpDownLoad(driver.DownURL, Path.Combine(mainPath, driver.SavePath), driver.DownURL.Substring(driver.DownURL.LastIndexOf('/') + 1));
                        m_Http.ProgressChangedWork = percent => { if (dataReceive != null) dataReceive(downLoadList.Count, index, percent, DownStatus.DownIng); };
                        m_Http.DownloadFile();
                        driver.DownLoadStatus = 1;
                        SaveDriver(driver);
                    }
                    catch (Exception)
                    {
                        all = false;
                    }
                }
                if (finishDataReceive != null)
                {
                    finishDataReceive(all && !m_Cancel);
                }
            }) { IsBackground = true }.Start();
        }

        public void CancelHttp()
        {
            m_Cancel = true;
            if (m_Http != null)
            {
                m_Http.CancelHttp();
            }
        }
    }

    /// <summary>
    /// 安装手机驱动
    /// </summary>
    public static class BLLPhoneDeviceUpdateHelper
    {
        /// <summary>
        /// 解压驱动包，安装其中的 inf，运行其中的安装程序（driverProcessNames 为这些程序的进程名）
        /// </summary>
        public static bool SetupDevice(string setupPath, string pid, string vid, ref string msg, out List<string> driverProcessNames)
        {
            if (!File.Exists(setupPath))
            {
                driverProcessNames = new List<string>();
                msg = "Not Exists";
                return false;
            }
            msg = CommonFun.ExtractAndInstall(setupPath, pid, vid, out driverProcessNames);
            return true;
        }
    }
}
