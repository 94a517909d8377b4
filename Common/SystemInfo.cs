/*
 * Static settings shared across the process: login text, version, and the remembered close choice
 * kept in an XML config under the startup folder. The static constructor reads the version from
 * the updater and loads the config. If loading fails or throws, the XML controller is set to null,
 * after which Operate keeps its "min" default and assignments to it are not applied. GetUserId
 * extracts the user id from the login text.
 */
using System;
using AutoUpdate;
using System.Windows.Forms;
using Common.Log.Logger;
using Entity;
using System.Text.RegularExpressions;

namespace Common
{
    public class SystemInfo
    {
        public static string LoginInfo = "";
        public static UserProvince LoginAttributeInfo = null;
        //软件渠道
        public const string ChannelID = "0002";

        public const string Key = "<KEY_PLACEHOLDER>";
        public static string Edition = "2.6.0.0";
        public static string OpenAppInfo = "";

        private static string m_Operate = "min";
        public static string Operate
        {
            get { return SystemInfo.m_Operate; }
            set 
            {
                // m_Operate changes only after SaveDoc returns, so a save that throws leaves the
                // old value in memory.
                if (SystemInfo.m_XmlManager != null)
                {
                    string nodeText = SystemInfo.m_XmlManager.GetInnerText("root/RememberCloseChoice", "");
                    // An empty read is treated as a missing node, so the element is created before
                    // its text is set.
                    if (string.IsNullOrEmpty(nodeText))
                    {
                        SystemInfo.m_XmlManager.CreateElement("RememberCloseChoice");
                    }
                    SystemInfo.m_XmlManager.SetInnerText("root/RememberCloseChoice", value);
                    SystemInfo.m_XmlManager.SaveDoc(SystemInfo.m_FilePath);
                    SystemInfo.m_Operate = value;
                }
            }
        }

        /// <summary>
        /// 登录信息中的UserID
        /// </summary>
        /// <returns></returns>
        public static string GetUserId()
        {
            if (string.IsNullOrEmpty(SystemInfo.LoginInfo))
            {
                return null;
            }
            // Greedy match: the group takes everything after the last "userid=", e.g.
            // "a=1&userid=42&x=3" yields "42&x=3"; empty login or no match returns null.
            Match match = Regex.Match(SystemInfo.LoginInfo, ".*userid=(.*)");
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        /// <summary>
        /// 状态  
        /// -1 为初始化
        /// </summary>
        public static int Status = -1;
        public static bool ConnectSucess = false;

        static SystemInfo()
        {
            try
            {
                // If this throws, Edition keeps its initial value, and the catch disables the
                // config and logs.
                SystemInfo.Edition = AppUpdater.getVersionCode();
                SystemInfo.m_FilePath = string.Format(@"{0}\Config\XMLSYSConfig.cfg", Application.StartupPath);
                SystemInfo.m_XmlManager = new XmlController();
                if (SystemInfo.m_XmlManager.Load(SystemInfo.m_FilePath, true))
                {
                    SystemInfo.m_Operate = SystemInfo.m_XmlManager.GetInnerText("root/RememberCloseChoice", "min");
                }
                else
                {
                    SystemInfo.m_XmlManager = null;
                }
            }
            catch (Exception ex)
            {
                SystemInfo.m_XmlManager = null;
                LogManager.WriteLog(2501, Entity.ErrorNoteStruct.ErrorSource.COMMON, @"Common+SystemInfo.cs", ex.Message);
            }
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this null never
        /// overwrites the loaded controller.
        /// </summary>
        private static XmlController m_XmlManager = null;
        private static string m_FilePath = "";
    }
}
