using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.Windows
{
    /// <summary>
    /// 启动画面：主窗体加载期间显示，主窗体显示后关闭
    /// </summary>
    public class frm_splash : Form
    {
        public frm_splash()
        {
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font("微软雅黑", 14F);
            title.ForeColor = Color.White;
            // The "\n" splits the text into two centred lines: the name with its edition, and the
            // status.
            title.Text = "手机助手 " + Common.SystemInfo.Edition + "\n正在启动...";
            this.Controls.Add(title);
            this.BackColor = Color.FromArgb(41, 151, 226);
            // The splash is borderless, has no taskbar button and is centred at 360x200.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Size = new Size(360, 200);
        }
    }
}
