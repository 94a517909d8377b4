using System.Collections.Generic;
using System.Drawing;

namespace Entity
{
    /// <summary>
    /// 机型专属应用
    /// </summary>
    public class MobileExclusive
    {
        public List<ExclusiveDetails> m_package;
        public Image m_logoPath;
        public string m_mobileName;
    }

    public class ExclusiveDetails
    {
        public Image m_appImage;
        public MeEdiApp m_ediApp;
    }

    /// <summary>
    /// 机型专属应用包（服务器返回）
    /// </summary>
    public class MeEdiPackage
    {
        public string PackageId { get; set; }
        public List<MeEdiApp> Apps { get; set; }
    }

    public class MeEdiApp
    {
        public string AppName { get; set; }
        public string AppSize { get; set; }
        public string AppUrl { get; set; }
        public string ImageUrl { get; set; }
    }
}
