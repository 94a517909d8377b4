using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using AdbAdapter;
using Common.Enum;
using Entity;

namespace Common
{
    /// <summary>
    /// 常用方法
    /// </summary>
    public static class Utilitier
    {
        /// <summary>
        /// 字节数转为容量文字，如 1.50 MB
        /// </summary>
        public static string GetStorageSize(double size)
        {
            // Values are divided by 1024 until they drop below 1024 or reach the largest unit, so
            // anything from 1024 TB up stays in TB. Math.Abs lets negative sizes scale the same
            // way. For example, 1572864 becomes 1536 KB, then 1.5, giving "1.50 MB".
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int unit = 0;
            while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            // Plain bytes are printed without fixed decimals (512 gives "512 B"). Every larger
            // unit always gets two decimals.
            return unit == 0 ? string.Format("{0} {1}", size, units[0]) : string.Format("{0:0.00} {1}", size, units[unit]);
        }

        /// <summary>
        /// 去掉文件名中不能使用的字符
        /// </summary>
        public static string Replace(string fileName)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c, '_');
            }
            // A space is a legal file name character, so replacing it here is deliberate. A null
            // fileName throws rather than returning.
            return fileName.Replace('\\', '_').Replace(' ', '_');
        }

        /// <summary>
        /// 由adb的输出得到安装错误码和提示
        /// </summary>
        public static IntallErrorCode GetAdbErrorInfo(string adbText, ref string errorMsg)
        {
            string text = adbText ?? "";
            IntallErrorCode code = IntallErrorCode.Unknown;
            // The checks run in this order and the first match wins. Output containing both a
            // timeout and an INSTALL_FAILED marker reports Timeout. "CERTIFICATE" is a plain
            // substring, so it matches any failure name that contains it. Null output is treated
            // as empty and yields Unknown.
            if (text.Contains("command timeout")) code = IntallErrorCode.Timeout;
            else if (text.Contains("device not found") || text.Contains("device offline")) code = IntallErrorCode.DeviceNotFound;
            else if (text.Contains("INSTALL_FAILED_OLDER_SDK")) code = IntallErrorCode.OldSDKError;
            else if (text.Contains("INSTALL_FAILED_INSUFFICIENT_STORAGE")) code = IntallErrorCode.NoSpaces;
            else if (text.Contains("INSTALL_FAILED_CONTAINER_ERROR") || text.Contains("INSTALL_FAILED_MEDIA_UNAVAILABLE")) code = IntallErrorCode.NoSpacesOrValiFail;
            else if (text.Contains("INSTALL_FAILED_ALREADY_EXISTS") || text.Contains("INSTALL_FAILED_DUPLICATE_PACKAGE")) code = IntallErrorCode.Duplicate;
            else if (text.Contains("INSTALL_FAILED_CONFLICTING_PROVIDER")) code = IntallErrorCode.Conflicting;
            else if (text.Contains("CERTIFICATE")) code = IntallErrorCode.KeyError;
            else if (text.Contains("INSTALL_FAILED_INVALID_APK") || text.Contains("INSTALL_PARSE_FAILED")) code = IntallErrorCode.ApkInvilid;
            // errorMsg is always overwritten. Unknown, and any code not listed here, gets "未知".
            switch (code)
            {
                case IntallErrorCode.OldSDKError: errorMsg = "老版本SDK，未知"; break;
                case IntallErrorCode.NoSpacesOrValiFail: errorMsg = "没有空间或者包验证失败，该手机无访问权限,请检查手机安全策略，或手机是否支持USB传输"; break;
                case IntallErrorCode.NoSpaces: errorMsg = "没有空间"; break;
                case IntallErrorCode.ApkInvilid: errorMsg = "apk文件解析失败"; break;
                case IntallErrorCode.Duplicate: errorMsg = "存在重复PKG"; break;
                case IntallErrorCode.Conflicting: errorMsg = "冲突应用"; break;
                case IntallErrorCode.KeyError: errorMsg = "密钥效验不过"; break;
                case IntallErrorCode.DeviceNotFound: errorMsg = "设备未找到"; break;
                case IntallErrorCode.Timeout: errorMsg = "超时"; break;
                default: errorMsg = "未知"; break;
            }
            return code;
        }

        /// <summary>
        /// 重启adb服务
        /// </summary>
        public static void ReStartAdb(string dir)
        {
            AdbHelper.GetInstance().RestartAdb();
        }

        /// <summary>
        /// 取得指定名称的Windows服务，不存在返回null
        /// </summary>
        public static ServiceController ServiceIsExisted(string serviceName)
        {
            try
            {
                // The first service whose name matches exactly, case included, is returned. An
                // exception while listing services is swallowed and reported as null, the same as
                // not found.
                foreach (ServiceController service in ServiceController.GetServices())
                {
                    if (service.ServiceName == serviceName)
                    {
                        return service;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 由回调地址中的 installSource 参数得到安装来源，缺省为应用市场
        /// </summary>
        public static DownLoadNote.InstallSource GetInstallSource(string callBackUrl)
        {
            DownLoadNote.InstallSource source;
            string value = CommonFun.GetParamByUrl(callBackUrl, "installSource");
            // Enum.TryParse is case-sensitive here. It also accepts any numeric string, even one
            // that matches no defined member.
            if (!string.IsNullOrEmpty(value) && System.Enum.TryParse(value, out source))
            {
                return source;
            }
            return DownLoadNote.InstallSource.应用市场;
        }

        public static bool isNumberic(string message, out long result)
        {
            return long.TryParse(message, out result);
        }

        /// <summary>
        /// 有光盘的光驱（手机的虚拟光驱）
        /// </summary>
        public static List<string> GetHasContentCDrom()
        {
            List<string> drives = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // IsReady leaves out drives with no disc. drive.Name keeps its trailing backslash,
                // e.g. "E:\".
                if (drive.DriveType == DriveType.CDRom && drive.IsReady)
                {
                    drives.Add(drive.Name);
                }
            }
            return drives;
        }

        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, string buffer, int bufferSize, IntPtr hwndCallback);

        /// <summary>
        /// 弹出光驱
        /// </summary>
        public static void EjectCDrom(string drive)
        {
            try
            {
                // The trailing backslash is stripped before the drive is put into the MCI open
                // string. The fixed alias "cdrom" ties the three commands to one device. The close
                // releases the alias so a later call can open it again.
                mciSendString(string.Format("open {0} type cdaudio alias cdrom", drive.TrimEnd('\\')), null, 0, IntPtr.Zero);
                mciSendString("set cdrom door open", null, 0, IntPtr.Zero);
                mciSendString("close cdrom", null, 0, IntPtr.Zero);
            }
            catch { }
        }

        /// <summary>
        /// 是否还有指定名称的进程在运行
        /// </summary>
        public static bool GetProcessExist(List<string> names)
        {
            foreach (string name in names)
            {
                // Names are matched the way GetProcessesByName matches them, without an extension.
                // An empty list returns false.
                if (Process.GetProcessesByName(name).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
