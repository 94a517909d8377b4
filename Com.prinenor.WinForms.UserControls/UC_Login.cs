/*
 * Takes a user name and password and sends them to the configured login URL on a background
 * worker. The reply is parsed as key=value pairs joined by '&'. On success, the raw reply goes
 * into shared system info, the locally saved account is inserted or updated, OnLoginLogout is
 * raised and the control hides. Each show or hide clears the form; each show also reloads saved
 * accounts in the background into the combo box and a name-keyed cache. Picking a name fills in
 * the saved flags and password. Auto-login fires only before the first login attempt, and checking
 * auto-login forces remember-password on and locks it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Communication;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 登录控件
    /// </summary>
    public partial class UC_Login : UserControl
    {
        /// <summary>
        /// Cache of saved accounts keyed by login name, filled by the data-bind completion; entries
        /// are only added or replaced here, never removed.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Entity.WelCome.LoginInfo> UslogonDic;

        /// <summary>
        /// 登录事件
        /// </summary>
        public event EventHandler<LoginEventArgs> OnLoginLogout;

        /// <summary>
        /// Login replaces this with a new worker on each attempt, so Cancel acts on the latest
        /// attempt or, before any attempt, on this initial instance.
        /// </summary>
        private BackWorker bkWorkerLogin = new BackWorker();
        private BackWorker bkWorkerDataBind = new BackWorker();

        private TianyiBLL.WelCome.BLLLoginInfo m_BllLogInfo;
        /// <summary>
        /// True until Login is first called; lb_username_SelectedIndexChanged only auto-logs in
        /// while it is true, so auto-login happens at most once per control instance.
        /// </summary>
        private bool m_FirstLoad;
        public UC_Login()
        {
            InitializeComponent();
            this.m_FirstLoad = true;
            this.m_BllLogInfo = new TianyiBLL.WelCome.BLLLoginInfo();
            UslogonDic = new Dictionary<string, Entity.WelCome.LoginInfo>();
        }

        #region 事件
        /// <summary>
        /// 登录
        /// </summary>
        private void Login()
        {
            // Cleared before the name is checked, so even an attempt rejected for an empty name
            // stops later auto-login.
            if (m_FirstLoad)
            {
                this.m_FirstLoad = false;
            }
            if (lb_username.Text.Trim().Length == 0)
            {
                lb_msg.Text = "请输入用户名。";
                lb_username.Focus();
                return;
            }

            // Reset before each request; only a successful reply with OnLoginLogout subscribers
            // sets it again.
            Common.SystemInfo.LoginInfo=""; 
            // Inputs stay disabled while the request runs; every path of the completion handler
            // turns them back on.
            SetEnabled(false);
            // Slot 0 holds the URL and is overwritten with the server reply in DoWork; slots 1 and
            // 2 carry the trimmed name and password through to the completion handler.
            string[] args = new string[3];
            args[0] = Common.Config.GetObj.UrlLogin;
            args[1] = lb_username.Text.Trim();
            args[2] = lb_pass.Text.Trim();
            this.bkWorkerLogin = new BackWorker(args, this.DoWorkHandlerLogin_DoWork, null, this.RunWorkerCompletedEventHandler_Login);
            this.bkWorkerLogin.Start();
        }
        /// <summary>
        /// 登录验证操作
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void DoWorkHandlerLogin_DoWork(Object sender, DoWorkEventArgs e)
        {
            BackWorkerArguments arguments = e.Argument as BackWorkerArguments;
            string[] arg = arguments.Args as string[];
            string temp = Common.LoginHelper.LoginIn(arg[0], arg[1], arg[2]);
            arg[0] = temp;
            e.Result = arg;
        }
        /// <summary>
        /// 登录操作完成
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        public void RunWorkerCompletedEventHandler_Login(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.SetEnabled(true);
                return;
            }
            string[] objArr = (string[])e.Result;
            string result = objArr[0];
            // A reply with no "isValidLogin" text anywhere is treated as a network failure.
            if (result.IndexOf("isValidLogin") == -1)
            {
                this.SetEnabled(true);
                lb_msg.Text = "登录失败，网络连接异常。";
                return;
            }
            //处理登录消息
            string[] temp = result.Split('&');
            // For example, "isValidLogin=1&userid=42&x" gives {isValidLogin:1, userid:42}; "x" and
            // any piece holding more than one '=' are dropped, and a repeated key makes Add throw.
            Dictionary<string, string> dicTemp = new Dictionary<string, string>();
            for (int i = 0; i < temp.Length; i++)
            {
                string[] strAttr = temp[i].Split('=');
                if (strAttr.Length == 2)
                {
                    dicTemp.Add(strAttr[0].Trim(), strAttr[1].Trim());
                }
            }
            // Only an explicit value other than "1" fails here; a reply without this key goes on
            // to the userid check.
            if (dicTemp.ContainsKey("isValidLogin") && dicTemp["isValidLogin"] != "1")
            {
                this.SetEnabled(true);
                lb_msg.Text = "登录失败，用户名或密码错误。";
                return;
            }
            // A userid is required for success; without one the code falls through to the
            // "abnormal login info" message.
            if (dicTemp.ContainsKey("userid"))
            {
                //保存数据
                if (OnLoginLogout != null)
                {
                    //保存事件数据
                    Common.SystemInfo.LoginInfo = result;
                    LoginEventArgs evenArgs = new LoginEventArgs(dicTemp["userid"],objArr[1]);
                    //保存本地数据库

                    Entity.WelCome.LoginInfo loginInfo = GetLoginInof(objArr[1]);
                    // The password is written only when remember-password is checked; otherwise an
                    // empty string is stored.
                    if (loginInfo != null)
                    {
                        loginInfo.PassWord=checkBox2.Checked ? objArr[2] : "";
                        loginInfo.AutoLogin=checkBox1.Checked;
                        loginInfo.SavePassword=checkBox2.Checked;
                        loginInfo.UserID=evenArgs.UserID;
                        //更新
                        UpdateLoginInfo(loginInfo);
                    }
                    else//新增
                    {
                        loginInfo=new Entity.WelCome.LoginInfo();
                        // A new GUID is generated until the data layer reports that it is not
                        // already used.
                        do
                        {
                            loginInfo.LoginInfoID = Guid.NewGuid().ToString();
                        } while (ExistLoginInfoID(loginInfo.LoginInfoID));
                        loginInfo.LoginName=objArr[1];
                        loginInfo.PassWord=checkBox2.Checked ? objArr[2] : "";
                        loginInfo.AutoLogin=checkBox1.Checked;
                        loginInfo.SavePassword=checkBox2.Checked;
                        loginInfo.UserID=evenArgs.UserID;
                        //新增
                        InsertLoginInfo(loginInfo);
                    }

                    // Raised only after the local record is written, so handlers see the saved
                    // account.
                    OnLoginLogout(this, evenArgs);
                }
                // Re-enabled before hiding, so the inputs work the next time the control is shown.
                SetEnabled(true);
                //登录成功
                Hide();
                return;
            }
            this.SetEnabled(true);
            //登录失败
            lb_msg.Text = "登录失败，登陆信息异常。";
        }

        /// <summary>
        /// 控制控件启用
        /// </summary>
        /// <param name="enabled"></param>
        public void SetEnabled(bool enabled)
        {
            uc_pbxlogin.Enabled = enabled;
            lb_username.Enabled = enabled;
            lb_pass.Enabled = enabled;
            checkBox1.Enabled = enabled;
            // When enabling, remember-password stays disabled while auto-login is checked,
            // matching the lock set in checkBox1_CheckedChanged.
            if (enabled)
            {
                if (!checkBox1.Checked)
                {
                    checkBox2.Enabled = enabled;
                }
            }
            else
            {
                checkBox2.Enabled = enabled;
            }
        }
        #endregion

        #region 取消事件
        private void uc_pbxlogin_OnButtonClicked(object sender, EventArgs e)
        {
            Login();
        }

        private void uc_pbxcanel_OnButtonClicked(object sender, EventArgs e)
        {
            // Hides the control whether or not a request was in flight; hiding also clears the
            // fields through UC_Login_VisibleChanged.
            bkWorkerLogin.Cancel();
            Hide();
        }
        #endregion

        #region 绑定登录名
        public void LoginNameDataBind()
        {
            bkWorkerDataBind = new BackWorker(null, this.DoWorkHandlerDataBind_DoWork, null, this.RunWorkerCompletedEventHandler_DataBind);
            bkWorkerDataBind.Start();
        }
        /// <summary>
        /// 加载操作
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void DoWorkHandlerDataBind_DoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any exception leaves e.Result null, so the completion handler leaves the combo
                // box as it was.
                e.Result = m_BllLogInfo.GetLoginInfo();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        public void RunWorkerCompletedEventHandler_DataBind(Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    DataSet set = e.Result as DataSet;
                    lb_username.BeginUpdate();
                    lb_username.Items.Clear();
                    Entity.WelCome.LoginInfo loginInfo;
                    string strKey;
                    #region foreach
                    // Only the first table is read; each row refreshes the cache and adds one
                    // combo item.
                    foreach (DataRow row in set.Tables[0].Rows)
                    {
                        loginInfo = new Entity.WelCome.LoginInfo();
                        loginInfo.LoginInfoID = row["LoginInfoID"].ToString();
                        loginInfo.LoginName = row["LoginName"].ToString();
                        loginInfo.PassWord = row["PassWord"].ToString();
                        loginInfo.AutoLogin = Convert.ToBoolean(row["AutoLogin"]);
                        loginInfo.SavePassword = Convert.ToBoolean(row["SavePassword"]);
                        // A database null converts to an empty string, so a missing last login
                        // time leaves LastlogingTime at its default.
                        if (!string.IsNullOrEmpty(row["LastLoginTime"].ToString()))
                        {
                            loginInfo.LastlogingTime = Convert.ToDateTime(row["LastLoginTime"]);
                        }
                        strKey = row["LoginName"].ToString();
                        // If two rows share a name, the last one wins in the cache, but the combo
                        // box lists the name twice.
                        if (!UslogonDic.ContainsKey(strKey))
                        {
                            UslogonDic.Add(strKey, loginInfo);
                        }
                        else
                        {
                            UslogonDic[strKey]=loginInfo;
                        }
                        lb_username.Items.Add(loginInfo.LoginName);
                    }
                    #endregion
                    lb_username.EndUpdate();
                    // The first account is picked only when nothing has been typed; setting
                    // SelectedIndex raises SelectedIndexChanged itself.
                    if (lb_username.Items.Count>0&&string.IsNullOrEmpty(lb_username.Text))
                    {
                        lb_username.SelectedIndex = 0;
                    }
                    // This call fills the fields even when the index did not change; after an
                    // auto-login from the event above, m_FirstLoad is already false, so it cannot
                    // log in twice.
                    this.lb_username_SelectedIndexChanged(null,null);
                }
            }
            catch(Exception)
            {
            }
        }
        #endregion

        #region 窗口显示事件
        private void UC_Login_VisibleChanged(object sender, EventArgs e)
        {
            try
            {   //清空数据
                // Runs on both show and hide, so a hidden panel keeps no typed or filled password.
                lb_username.Text = "";
                lb_pass.Text = "";
                lb_msg.Text = "";
                this.checkBox1.Checked = false;
                this.checkBox2.Checked = false;

                // Turns remember-password back on; SetEnabled(false) leaves it disabled when the
                // panel is hidden during a request.
                this.checkBox2.Enabled = true;
                if (Visible)
                {
                    //加载数据
                    LoginNameDataBind();
                    lb_username.Focus();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 服务端的操作

        #region 获取登录账户列表
        #region 操作

        /// <summary>
        /// Fills from the cache only. Auto-login starts only while m_FirstLoad is true, and only
        /// for an account saved with AutoLogin.
        /// </summary>
        private void lb_username_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ClearControls();
            if (!string.IsNullOrEmpty(this.lb_username.Text))
            {
                Entity.WelCome.LoginInfo loginInfo = null;
                if (UslogonDic != null && UslogonDic.Count > 0)
                {
                    UslogonDic.TryGetValue(this.lb_username.Text.Trim(), out loginInfo);
                }
                if (loginInfo!=null)
                {
                    // Order matters: setting checkBox1 runs its handler, which copies its value
                    // into checkBox2 and locks it, and the next line then overwrites checkBox2.
                    // For example, AutoLogin=true with SavePassword=false leaves remember-password
                    // unchecked but disabled.
                    this.checkBox1.Checked = loginInfo.AutoLogin;
                    this.checkBox2.Checked = loginInfo.SavePassword;

                    if (loginInfo.AutoLogin)
                    {
                        this.lb_pass.Text = loginInfo.PassWord;
                        if (m_FirstLoad)
                        {
                            this.Login();
                        }
                    }
                    else if(loginInfo.SavePassword)
                    {
                        this.lb_pass.Text = loginInfo.PassWord;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to Leave, not to TextChanged; on a cache miss it asks the data layer, so a name
        /// typed by hand is still matched.
        /// </summary>
        private void lb_username_TextChanged(object sender, EventArgs e)
        {
            this.ClearControls();
            if (!string.IsNullOrEmpty(this.lb_username.Text.Trim()))
            {
                Entity.WelCome.LoginInfo loginInfo = null;
                if (UslogonDic != null && UslogonDic.Count > 0)
                {
                    UslogonDic.TryGetValue(this.lb_username.Text.Trim(), out loginInfo);
                }
                if (loginInfo == null)
                {
                    loginInfo = GetLoginInof(this.lb_username.Text.Trim());
                }
                if (loginInfo != null)
                {
                    this.checkBox2.Checked = loginInfo.SavePassword;
                    // Set after checkBox2 here: if AutoLogin is true, the checkBox1 handler forces
                    // checkBox2 on whatever SavePassword holds; if it is false, checkBox1 was
                    // already unchecked by ClearControls, so no handler runs.
                    this.checkBox1.Checked = loginInfo.AutoLogin;
                    // Either saved flag fills in the stored password.
                    if (loginInfo.AutoLogin)
                    {
                        this.lb_pass.Text = loginInfo.PassWord;
                    }
                    else if (loginInfo.SavePassword)
                    {
                        this.lb_pass.Text = loginInfo.PassWord;
                    }
                }
            }
        }
        private void lb_username_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with an empty name does nothing.
                if (string.IsNullOrEmpty(lb_username.Text.Trim()))
                {
                    return;
                }
                // With a password typed, Enter starts a login at once.
                if (lb_pass.Text.Trim().Length>0)
                {
                    this.Login();
                }
                // This lookup still runs after a login has started; the request already holds its
                // name and password in args, so refilling the fields here does not change it.
                Entity.WelCome.LoginInfo loginInfo=null;
                if (UslogonDic != null && UslogonDic.Count > 0)
                {
                    UslogonDic.TryGetValue(this.lb_username.Text.Trim(), out loginInfo);
                }
                if (loginInfo != null)
                {
                    // A saved account with either flag gets its flags and password filled;
                    // otherwise focus moves to the password box for typing.
                    if (loginInfo.AutoLogin || loginInfo.SavePassword)
                    {
                        checkBox2.Checked = loginInfo.SavePassword;
                        checkBox1.Checked = loginInfo.AutoLogin;
                        lb_pass.Text = loginInfo.PassWord;
                    }
                    else
                    {
                        this.lb_pass.Focus();
                    }
                }
                else
                {
                    this.lb_pass.Focus();
                }
 
            }
            else if (e.KeyCode==Keys.Escape)
            {
                // Hiding raises VisibleChanged, which clears every field.
                this.Hide();
            }
            else
            {
                // Any other key clears the password, message and checkboxes, so editing the name
                // drops a previously filled saved password.
                this.ClearControls();
            }
        }

        private void lb_pass_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Only the name is checked by Login, so an empty password is still sent.
                this.Login();
            }
        }

        #endregion

        #region 处理操作

        /// <summary>
        /// 获取登录账户列表操作
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void DoWorkHandlerGetLogin_DoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                BackWorkerArguments arguments = e.Argument as BackWorkerArguments;
                string arg = Convert.ToString(arguments.Args);
                TianyiBLL.WelCome.BLLLoginInfo bkLoginInfo = new TianyiBLL.WelCome.BLLLoginInfo();

                bkLoginInfo.GetLoginInfoByName(arg);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion
        #endregion

        /// <summary>
        /// 判断是否存在登录账户
        /// </summary>
        /// <param name="loginInfoId"></param>
        /// <returns></returns>
        public bool ExistLoginInfoID(string loginInfoId)
        {
            // Used by the insert loop in the login completion to keep LoginInfoID unique.
            return m_BllLogInfo.ExistLoginInfoID(loginInfoId);
        }

        #region 数据库操作
        /// <summary>
        /// 获取数据库登录账户信息
        /// </summary>
        /// <param name="loginName"></param>
        /// <returns></returns>
        private Entity.WelCome.LoginInfo GetLoginInof(string loginName)
        {
            // Callers treat a null result as "no saved account".
            return m_BllLogInfo.GetLoginInfoByName(loginName);
        }
        /// <summary>
        /// 更新数据库登录账户信息
        /// </summary>
        private void UpdateLoginInfo(Entity.WelCome.LoginInfo entity)
        {
            m_BllLogInfo.ChangeLoginInfo(entity);
        }
        /// <summary>
        /// 新增数据库登录账户信息
        /// </summary>
        private void InsertLoginInfo(Entity.WelCome.LoginInfo entity)
        {
            m_BllLogInfo.InsertLoginInfo(entity);
        }
        #endregion

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto-login turns remember-password on and locks it; unchecking it unlocks
            // remember-password and also unchecks it.
            this.checkBox2.Enabled = !this.checkBox1.Checked;
            this.checkBox2.Checked = this.checkBox1.Checked;
        }

        private void ClearControls()
        {
            this.lb_msg.Text = "";
            this.lb_pass.Text = "";

            // Unchecking checkBox1 here runs its handler when it was checked, which also unlocks
            // checkBox2.
            this.checkBox1.Checked = false;
            this.checkBox2.Checked = false;
        }
    }
}
