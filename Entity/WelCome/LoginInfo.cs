using System;

namespace Entity.WelCome
{
    /// <summary>
    /// 保存的登录账号
    /// </summary>
    public class LoginInfo
    {
        public string LoginInfoID { get; set; }
        public string LoginName { get; set; }
        public string PassWord { get; set; }
        public bool AutoLogin { get; set; }
        public bool SavePassword { get; set; }
        public DateTime LastlogingTime { get; set; }
        public string UserID { get; set; }
    }
}
