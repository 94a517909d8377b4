using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Entity;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 首页的任务统计：已完成/全部
    /// </summary>
    public class UC_AppMessage : UserControl
    {
        private Label lb_Msg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, BackColor = Color.Transparent };

        public UC_AppMessage()
        {
            BackColor = Color.Transparent;
            Controls.Add(lb_Msg);
        }

        public void SetMsg(int total, int completed)
        {
            // A total of 0 clears the text. Otherwise total 5 and completed 2 show "传输任务：已完成 2 / 共
            // 5". Completed is not checked against total.
            lb_Msg.Text = total == 0 ? "" : string.Format("传输任务：已完成 {0} / 共 {1}", completed, total);
        }
    }

    /// <summary>
    /// 首页的黑名单提示：列出手机上的黑名单应用
    /// </summary>
    public class UC_BlackList : UserControl
    {
        private Label lb_Apps = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, Padding = new Padding(12) };
        private Button bt_Close = new Button { Text = "知道了", Dock = DockStyle.Bottom, Height = 28 };

        public UC_BlackList()
        {
            BackColor = Color.Transparent;
            Controls.Add(lb_Apps);
            Controls.Add(bt_Close);
            bt_Close.Click += new EventHandler(bt_Close_Click);
        }

        public void SetBlackListApps(List<AppBlackListInfo> apps)
        {
            List<string> names = new List<string>();
            // A null list leaves only the heading line.
            foreach (AppBlackListInfo app in apps ?? new List<AppBlackListInfo>())
            {
                // A null appName falls back to packageName, but an empty one is kept.
                names.Add(app.appName ?? app.packageName);
            }
            lb_Apps.Text = "手机上有以下不建议使用的应用：\n" + string.Join("、", names.ToArray());
        }

        // 关闭后本次连接不再自动弹出
        private void bt_Close_Click(object sender, EventArgs e)
        {
            Visible = false;
            // The parent is told only when it is a UC_Content_Home, and only after this control is
            // hidden.
            UC_Content_Home home = Parent as UC_Content_Home;
            if (home != null)
            {
                home.SetVisibleNum();
            }
        }
    }

    /// <summary>
    /// 首页的提示：黑名单应用已处理
    /// </summary>
    public class UC_BlackListOk : UserControl
    {
        public UC_BlackListOk()
        {
            BackColor = Color.Transparent;
            Label text = new Label { Text = "黑名单应用已处理。", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            Button close = new Button { Text = "关闭", Dock = DockStyle.Bottom, Height = 28 };
            // Closing only hides the control; it stays in its parent.
            close.Click += (sender, e) => Visible = false;
            Controls.Add(text);
            Controls.Add(close);
        }
    }
}
