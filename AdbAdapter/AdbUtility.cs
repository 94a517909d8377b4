using System;
using System.Collections.Generic;

namespace AdbAdapter
{
    /// <summary>
    /// 解析adb命令的输出
    /// </summary>
    public static class AdbUtility
    {
        /// <summary>
        /// "adb devices"的输出转为"序列号|状态"的列表
        /// </summary>
        public static string[] Decode_Adb_Devices(string output)
        {
            List<string> devices = new List<string>();
            foreach (string line in output.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && !line.StartsWith("List of devices") && !line.StartsWith("*"))
                {
                    devices.Add(string.Format("{0}|{1}", parts[0], parts[1]));
                }
            }
            return devices.ToArray();
        }

        /// <summary>
        /// "pm list packages"列出了包即存在
        /// </summary>
        public static bool Decode_Adb_AppIsExist(string output)
        {
            return output.Contains("package:");
        }

        /// <summary>
        /// 安装输出中有Success即成功
        /// </summary>
        public static bool Decode_Adb_Install(string output)
        {
            return output != null && output.Contains("Success");
        }
    }
}
