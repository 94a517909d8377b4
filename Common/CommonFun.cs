/*
 * Static helpers for unpacking and installing a driver package, formatting a device-detail string
 * and reading one value out of a URL query. ExtractAndInstall unzips the package into a folder
 * named after it through UnZipManager.UnZipFile. It then hands every .inf file found at any depth
 * to a DriverInstall with the given pid and vid, and starts every .exe and .msi file. Its result
 * is the error description for the driver installer's last error code. The other two methods are
 * independent string routines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    using System.Diagnostics;
    using System.IO;
    using Entity;
    using System.Windows.Forms;

    using ICSharpCode.SharpZipLib.Zip;
    using AdbAdapter;

    public class CommonFun
    {
        /// <summary>
        /// Process.Start returns once the file has been started and does not wait for it to exit,
        /// so ExtractAndInstall launches its installers one after another without waiting.
        /// </summary>
        public static void RunExec(string filePath)
        {
            Process.Start(filePath);
        }

        public static string ExtractAndInstall(string filePath, string pid, string vid, out List<string> execList)
        {
            // The out list is created before the existence check, so the caller gets an empty
            // list, not null, when the method returns "Not Exists".
            execList = new List<string>();
            if (File.Exists(filePath))
            {
                // The folder is the package path minus its last extension, for example
                // "D:\pkg\drv.zip" unpacks into "D:\pkg\drv".
                string extractFolder = filePath.Substring(0, filePath.LastIndexOf('.'));
                UnZipManager.UnZipFile(filePath, extractFolder);
                IDriverInstall di = new DriverInstall();

                //安装驱动
                string[] fileInfs = Directory.GetFiles(extractFolder, "*.inf", SearchOption.AllDirectories);
                foreach (string strFile in fileInfs)
                {
                    // Every .inf file gets the same pid and vid, and only the last error code is
                    // read at the end, so the reported result reflects the driver installer's
                    // final state.
                    di.Install(strFile, pid, vid);
                }
                //安装程序
                string[] fileExes = Directory.GetFiles(extractFolder, "*.exe", SearchOption.AllDirectories);
                foreach (string strFile in fileExes)
                {
                    string fileName = Path.GetFileNameWithoutExtension(strFile);
                    // Each launched executable's bare name goes back to the caller, for example
                    // "Setup" for "...\Setup.exe".
                    execList.Add(fileName);
                    // The path is lower-cased before launching; Windows paths are
                    // case-insensitive, so the same file starts.
                    RunExec(strFile.ToLower());
                }

                string[] fileMsi = Directory.GetFiles(extractFolder, "*.msi", SearchOption.AllDirectories);
                foreach (string strFile in fileMsi)
                {
                    RunExec(strFile);
                }
                // Launching the .exe and .msi files does not affect this result; it comes only
                // from the driver installer.
                return di.GetErrorDesc(di.GetLastErrorCode());
            }
            return "Not Exists";
        }

        /// <summary>
        /// 构造设备参数
        /// </summary>
        /// <param name="phoneDesc"></param>
        /// <param name="imei"></param>
        /// <param name="imis"></param>
        /// <param name="mem_ph"></param>
        /// <param name="mem_sd"></param>
        /// <param name="os"></param>
        /// <param name="resolution"></param>
        /// <returns></returns>
        public static string BuiltDeviceInfo(string phoneDesc, string imei, string imis, string mem_ph, string mem_sd, string os,
            string resolution)
        {
            // The seven values fill placeholders {0} to {6} of EnumAndConsts.StrPhoneDetail in
            // argument order.
            return string.Format(EnumAndConsts.StrPhoneDetail, phoneDesc, imei, imis, mem_ph, mem_sd, os, resolution);
        }

        /// <summary>
        /// 根据参数名，返回CallbackUrl中的参数
        /// </summary>
        /// <param name="callBackUrl"></param>
        /// <param name="paraName"></param>
        /// <returns></returns>
        public static string GetParamByUrl(string callBackUrl, string paraName)
        {
            if (string.IsNullOrEmpty(callBackUrl))
            {
                return null;
            }
            if (!callBackUrl.Contains(paraName))
            {
                return null;
            }
            // The value starts one character past the name, skipping the '='. The first occurrence
            // of paraName anywhere in the string is used. Example: for "a.do?uid=42&t=1" and
            // "uid", IndexOf gives 5, so posIndex is 5+3+1=9 and the tail is "42&t=1".
            int posIndex = callBackUrl.IndexOf(paraName) + paraName.Length + 1;
            string paramValue = callBackUrl.Substring(posIndex);
            if (paramValue.Contains("&"))
            {
                // Cutting at the first '&' leaves "42" in the example; a final parameter has no
                // '&' and runs to the end of the string.
                paramValue = paramValue.Substring(0, paramValue.IndexOf('&'));
            }
            return paramValue.Trim();
        }
    }
}
