using System;
using System.Drawing;
using System.Windows.Forms;
using Entity;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 手机已连接但处于离线状态时的提示：“继续连接”（OK）、“重新查找”（Retry，重启 adb 后再找）、
    /// “打开USB调试”（OnClickSetDebug，sender 为该设备）。单例，可从任何线程调用。
    /// </summary>
    public class ConnTipForm : Form
    {
        private static ConnTipForm s_Instance;
        private DeviceEx m_Device;

        public event EventHandler OnClickSetDebug;

        public static ConnTipForm Instance
        {
            get
            {
                // Closing a dialog shown with ShowDialog does not dispose it, so the same instance
                // is reused. A new one is built only after disposal.
                if (s_Instance == null || s_Instance.IsDisposed)
                {
                    s_Instance = new ConnTipForm();
                }
                return s_Instance;
            }
        }

        private ConnTipForm()
        {
            Label text = new Label
            {
                Text = "手机处于离线状态，请在手机上允许本电脑的 USB 调试，或重新插拔数据线后重新查找。",
                Dock = DockStyle.Top,
                Height = 70,
                Padding = new Padding(12),
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            // A button with a DialogResult closes the modal dialog and makes ShowDialog return
            // that value.
            Button connect = new Button { Text = "继续连接", DialogResult = DialogResult.OK, AutoSize = true };
            Button retry = new Button { Text = "重新查找", DialogResult = DialogResult.Retry, AutoSize = true };
            // This button has no DialogResult, so clicking it leaves the dialog open.
            Button debug = new Button { Text = "打开USB调试", AutoSize = true };
            debug.Click += new EventHandler(debug_Click);
            // RightToLeft flow places the first button, connect, at the far right.
            buttons.Controls.AddRange(new Control[] { connect, retry, debug });
            Controls.Add(text);
            Controls.Add(buttons);
            Text = "连接提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 120);
        }

        /// <summary>
        /// 模态显示，返回用户的选择
        /// </summary>
        public DialogResult Show(IWin32Window owner, DeviceEx device)
        {
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
            {
                // Runs the dialog on the owner's UI thread. Invoke blocks the caller until the
                // user chooses. An owner that is not a Control is shown on the calling thread.
                return (DialogResult)control.Invoke(new Func<IWin32Window, DeviceEx, DialogResult>(Show), owner, device);
            }
            // Kept as the sender for OnClickSetDebug.
            m_Device = device;
            return ShowDialog(owner);
        }

        /// <summary>
        /// 关闭（没有显示时什么也不做）
        /// </summary>
        public void CloseFrom()
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the dialog may still be open when this returns.
                BeginInvoke(new MethodInvoker(CloseFrom));
                return;
            }
            if (Visible)
            {
                // Setting DialogResult on a modal form ends ShowDialog, and Show returns Cancel.
                DialogResult = DialogResult.Cancel;
                Hide();
            }
        }

        private void debug_Click(object sender, EventArgs e)
        {
            if (OnClickSetDebug != null)
            {
                // The sender is the device, not the form. It is null if Show was never called.
                OnClickSetDebug(m_Device, e);
            }
        }
    }
}
