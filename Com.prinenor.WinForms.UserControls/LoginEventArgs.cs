using System;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 登录成功事件参数
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        public LoginEventArgs(string userId, string userName)
        {
            UserID = userId;
            UserName = userName;
        }

        /// <summary>
        /// Both are fixed at construction, so handlers cannot change them.
        /// </summary>
        public string UserID { get; private set; }
        public string UserName { get; private set; }
    }
}
