using System;
using System.Data;
using System.Linq;
using Entity.WelCome;
using TianyiDAL;

namespace TianyiBLL.WelCome
{
    /// <summary>
    /// 记住的登录账号（本地表 LoginInfo）
    /// </summary>
    public class BLLLoginInfo
    {
        private static readonly string[] s_Columns =
        {
            "LoginInfoID", "LoginName", "PassWord", "AutoLogin:System.Boolean", "SavePassword:System.Boolean",
            "LastLoginTime:System.DateTime", "UserID"
        };

        private static DataSet Load()
        {
            return LocalStore.Load("LoginInfo", s_Columns);
        }

        /// <summary>
        /// 全部账号，最近登录的在前
        /// </summary>
        public DataSet GetLoginInfo()
        {
            DataSet set = Load();
            DataTable table = set.Tables[0];
            DataRow[] rows = table.Select("", "LastLoginTime DESC");
            DataTable sorted = table.Clone();
            foreach (DataRow row in rows)
            {
                sorted.ImportRow(row);
            }
            set.Tables.Remove(table);
            set.Tables.Add(sorted);
            return set;
        }

        public LoginInfo GetLoginInfoByName(string loginName)
        {
            DataRow row = Load().Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r["LoginName"].ToString() == loginName);
            if (row == null)
            {
                return null;
            }
            return new LoginInfo
            {
                LoginInfoID = row["LoginInfoID"].ToString(),
                LoginName = row["LoginName"].ToString(),
                PassWord = row["PassWord"].ToString(),
                AutoLogin = Convert.ToBoolean(row["AutoLogin"]),
                SavePassword = Convert.ToBoolean(row["SavePassword"]),
                LastlogingTime = row["LastLoginTime"] is DateTime ? (DateTime)row["LastLoginTime"] : DateTime.MinValue,
                UserID = row["UserID"].ToString()
            };
        }

        public bool ExistLoginInfoID(string loginInfoId)
        {
            return Load().Tables[0].Rows.Cast<DataRow>().Any(r => r["LoginInfoID"].ToString() == loginInfoId);
        }

        public void ChangeLoginInfo(LoginInfo info)
        {
            DataSet set = Load();
            foreach (DataRow row in set.Tables[0].Rows)
            {
                if (row["LoginInfoID"].ToString() == info.LoginInfoID)
                {
                    Fill(row, info);
                }
            }
            LocalStore.Save(set);
        }

        public void InsertLoginInfo(LoginInfo info)
        {
            DataSet set = Load();
            DataRow row = set.Tables[0].NewRow();
            Fill(row, info);
            set.Tables[0].Rows.Add(row);
            LocalStore.Save(set);
        }

        private static void Fill(DataRow row, LoginInfo info)
        {
            row["LoginInfoID"] = info.LoginInfoID;
            row["LoginName"] = info.LoginName;
            row["PassWord"] = info.PassWord;
            row["AutoLogin"] = info.AutoLogin;
            row["SavePassword"] = info.SavePassword;
            // saved at each login: the last login is now
            row["LastLoginTime"] = DateTime.Now;
            row["UserID"] = info.UserID;
        }
    }
}
