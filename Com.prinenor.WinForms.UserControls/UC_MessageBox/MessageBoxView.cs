using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls.UC_MessageBox
{
    /// <summary>
    /// MessageBoxEx 显示的对话框：标题、图标、文字和按钮
    /// </summary>
    public class MessageBoxView : Form
    {
        private PictureBox pb_Icon;
        private Label lb_Text;
        private FlowLayoutPanel panel_Buttons;

        public MessageBoxView()
        {
            pb_Icon = new PictureBox { Dock = DockStyle.Left, Width = 56, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
            lb_Text = new Label { Dock = DockStyle.Fill, Padding = new Padding(12, 8, 12, 8), AutoSize = false };
            panel_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            Controls.Add(lb_Text);
            Controls.Add(pb_Icon);
            Controls.Add(panel_Buttons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            MinimumSize = new Size(200, 100);
            Size = new Size(360, 180);
        }

        /// <summary>
        /// 按系统图标显示，返回用户点击的按钮
        /// </summary>
        public DialogResult DrawWindow(IWin32Window owner, string text, HorizontalAlignment align, string caption,
            MessageBoxButtons buttons, string btnMsgOk, string btnMsgCancel, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return DrawWindow(owner, text, align, caption, buttons, btnMsgOk, btnMsgCancel, GetIcon(icon), defaultButton);
        }

        /// <summary>
        /// 按给定图片显示，返回用户点击的按钮
        /// </summary>
        public DialogResult DrawWindow(IWin32Window owner, string text, HorizontalAlignment align, string caption,
            MessageBoxButtons buttons, string btnMsgOk, string btnMsgCancel, Bitmap iconPic, MessageBoxDefaultButton defaultButton)
        {
            Text = caption;
            lb_Text.Text = text;
            lb_Text.TextAlign = align == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                : align == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            pb_Icon.Image = iconPic;
            pb_Icon.Visible = iconPic != null;

            DialogResult[] results = GetResults(buttons);
            panel_Buttons.Controls.Clear();
            Button[] created = new Button[results.Length];
            // 第一个按钮用 btnMsgOk，最后一个用 btnMsgCancel；空文字用默认文字
            for (int i = results.Length - 1; i >= 0; i--)
            {
                string caption2 = i == 0 && !string.IsNullOrEmpty(btnMsgOk) ? btnMsgOk
                    : i == results.Length - 1 && i > 0 && !string.IsNullOrEmpty(btnMsgCancel) ? btnMsgCancel
                    : GetDefaultText(results[i]);
                created[i] = new Button { Text = caption2, DialogResult = results[i], AutoSize = true };
                panel_Buttons.Controls.Add(created[i]);
            }
            int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            AcceptButton = created[System.Math.Min(defaultIndex, created.Length - 1)];
            CancelButton = created[created.Length - 1];
            ActiveControl = (Control)AcceptButton;
            return ShowDialog(owner);
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }

        private static string GetDefaultText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Cancel: return "取消";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                case DialogResult.Retry: return "重试";
                case DialogResult.Abort: return "中止";
                case DialogResult.Ignore: return "忽略";
                default: return "确定";
            }
        }

        private static Bitmap GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Information: return SystemIcons.Information.ToBitmap();
                default: return null;
            }
        }
    }
}
