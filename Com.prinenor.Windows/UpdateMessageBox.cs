using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.Windows
{
    /// <summary>
    /// 有新版本时的提示框：“立即更新”触发 OnBeginUpdate
    /// </summary>
    public class UpdateMessageBox : Form
    {
        public event EventHandler OnBeginUpdate;

        public UpdateMessageBox()
        {
            Label text = new Label { Text = "发现新版本，是否立即更新？", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button update = new Button { Text = "立即更新", Size = new Size(90, 28), Location = new Point(70, 90) };
            // Under ShowDialog this button ends the dialog with Cancel. Close covers the case
            // where the box is shown modelessly.
            Button later = new Button { Text = "稍后再说", Size = new Size(90, 28), Location = new Point(180, 90), DialogResult = DialogResult.Cancel };
            update.Click += new EventHandler(update_Click);
            later.Click += (sender, e) => Close();
            Controls.Add(update);
            Controls.Add(later);
            // The docked label is added last, so it sits behind both buttons in z-order and they
            // stay visible.
            Controls.Add(text);
            Text = "更新提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 130);
        }

        private void update_Click(object sender, EventArgs e)
        {
            // The box closes before subscribers run, so it is gone when the update starts.
            Close();
            if (OnBeginUpdate != null)
            {
                OnBeginUpdate(this, e);
            }
        }
    }
}
