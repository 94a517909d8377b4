using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AdbAdapter;

namespace TianyiBLL
{
    /// <summary>
    /// adb 操作（AdbHelper 之上），返回结果并带出错误信息
    /// </summary>
    public class BLLAdb
    {
        private static readonly BLLAdb s_Instance = new BLLAdb();
        private readonly AdbHelper m_Adb = AdbHelper.GetInstance();

        private BLLAdb()
        {
        }

        public static BLLAdb GetInstance()
        {
            return s_Instance;
        }

        private bool Result(bool ok, out string info)
        {
            info = ok ? "" : m_Adb.GetErrorDesc(m_Adb.GetLastErrorCode());
            return ok;
        }

        /// <summary>
        /// 启动 adb 服务
        /// </summary>
        public bool StartServier()
        {
            return m_Adb.AdbServerStart();
        }

        public void ReStartAdb()
        {
            m_Adb.RestartAdb();
        }

        /// <summary>
        /// 端口转发；端口号可不带 tcp: 前缀
        /// </summary>
        public bool OpenPipe(string serial, string hostPort, string devicePort, out string info)
        {
            return Result(m_Adb.OpenPipe(serial, TcpPort(hostPort), TcpPort(devicePort)), out info);
        }

        private static string TcpPort(string port)
        {
            return port.Contains(":") ? port : "tcp:" + port;
        }

        /// <summary>
        /// 已连接的设备，每项为“序列号|状态”
        /// </summary>
        public string[] GetDevices()
        {
            return m_Adb.GetDevices();
        }

        public bool CheckPhoneAPKExist(string package, string serial, out string info)
        {
            return Result(m_Adb.AppIsExist(serial, package), out info);
        }

        public bool StartApp(string serial, string component, out string info)
        {
            return Result(m_Adb.StartApp(serial, component), out info);
        }

        /// <summary>
        /// 安装到手机内存（已安装则覆盖）
        /// </summary>
        public bool InstallToPhoneRAM(string serial, string apkPath, out string info)
        {
            return Result(m_Adb.ReInstall(serial, apkPath), out info);
        }

        /// <summary>
        /// 安装到 SD 卡（已安装则覆盖）
        /// </summary>
        public bool InstallToPhoneSD(string serial, string apkPath, out string info)
        {
            return Result(m_Adb.ReInstall2SD(serial, apkPath), out info);
        }
    
        /// <summary>
        /// 读出安装包的信息（文件中 installLocation=、callBackUrl=、versionName= 行）；读不到的为空
        /// </summary>
        public static void GetAPKInfor(string apkPath, out string locationpath, out string callBackUrl, out string apkversion)
        {
            locationpath = "";
            callBackUrl = "";
            apkversion = "";
            if (!File.Exists(apkPath))
            {
                return;
            }
            foreach (string line in File.ReadLines(apkPath).Take(20))
            {
                int eq = line.IndexOf('=');
                string value = eq < 0 ? "" : line.Substring(eq + 1).Trim();
                if (line.StartsWith("installLocation=")) locationpath = value;
                else if (line.StartsWith("callBackUrl=")) callBackUrl = value;
                else if (line.StartsWith("versionName=")) apkversion = value;
            }
        }

        /// <summary>
        /// 当前手机（厂商|品牌），连接后记在 SystemInfo.OpenAppInfo
        /// </summary>
        public string IsOpenApp(string manifacture, string brand)
        {
            return string.Format("{0}|{1}", manifacture, brand);
        }

        /// <summary>
        /// 打开手机的 FTP 服务：转发控制端口和数据端口，再用系统的 FTP 客户端打开
        /// </summary>
        public bool OpenFtp(string serial, string hostPort, string devicePort, string hostDataPort, string deviceDataPort, out string info, string user, string password)
        {
            if (!OpenPipe(serial, hostPort, devicePort, out info) || !OpenPipe(serial, hostDataPort, deviceDataPort, out info))
            {
                return false;
            }
            try
            {
                Process.Start(string.Format("ftp://{0}:{1}@127.0.0.1:{2}/", user, password, hostPort));
                return true;
            }
            catch (Exception ex)
            {
                info = ex.Message;
                return false;
            }
        }
    }
}
