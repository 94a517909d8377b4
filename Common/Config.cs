using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Common
{
    /// <summary>
    /// 系统配置，读自 Config\SysConfig.xml（每个结点名即配置项名）
    /// </summary>
    public class Config
    {
        private static Config m_Config = null;

        /// <summary>
        /// 配置实例，第一次使用时读取配置文件；文件缺失或损坏时抛出异常
        /// </summary>
        public static Config GetObj
        {
            get
            {
                if (m_Config == null)
                {
                    // The file is found relative to the program folder, not the current directory.
                    m_Config = new Config(string.Format(@"{0}\Config\SysConfig.xml", Application.StartupPath));
                }
                return m_Config;
            }
        }

        public string UrlLogin;
        public string UrlLogOff;
        public string UrlUserProvince;
        public string UpdateUserInfo;
        public string NoticeInfo;
        public string AsstUrl;
        public string GetAppsUrl;
        public string GetTianYiForePushAppsUrl;
        public string MobileExclusiveUrl;
        public string MobileExclusiveDetailUrl;
        public bool bMoblieExclusive;
        public string QQService;
        public string DeviceHelpUrl;
        public string DeviceUrl;
        /// <summary>
        /// 体检设置、体检各步骤的应用、黑名单、黑名单处理上报
        /// </summary>
        public string ScanInfoUrl;
        public string ScanAppUrl;
        public string BlackListUrl;
        public string BlackUpUrl;
        /// <summary>
        /// 上报已适配的手机、未知设备；手机驱动列表
        /// </summary>
        public string AdaptedPhoneUrl;
        public string UnknowCellUrl;
        public string DriverListUrl;
        /// <summary>
        /// 下载的应用存放目录（相对路径以程序目录为起点）
        /// </summary>
        public string AppLib;

        private Config(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Each public instance field is filled from the root's child element of the same name.
            // Renaming a field means renaming the element. A missing element leaves the field null
            // or false.
            foreach (FieldInfo field in typeof(Config).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                XmlNode node = doc.DocumentElement.SelectSingleNode(field.Name);
                if (node != null)
                {
                    // For bool fields the text must be "true" or "false" in any case. Other text
                    // throws during construction, and GetObj then stays null.
                    field.SetValue(this, Convert.ChangeType(node.InnerText.Trim(), field.FieldType));
                }
            }
            // A missing AppLib becomes "AppLib". Path.Combine keeps an absolute value as it is and
            // places a relative one under the program folder.
            this.AppLib = Path.Combine(Application.StartupPath, this.AppLib ?? "AppLib");
        }
    }
}
