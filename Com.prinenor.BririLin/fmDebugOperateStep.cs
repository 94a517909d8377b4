using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 打开 USB 调试的分步图示：图片为程序目录 DebugStep\前缀1.png … 前缀N.png，“上一步”“下一步”翻页。单例。
    /// </summary>
    public class fmDebugOperateStep : Form
    {
        /// <summary>
        /// One shared form, rebuilt by Instance after it has been disposed.
        /// </summary>
        private static fmDebugOperateStep s_Instance;
        private readonly PictureBox pb_Step = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label lb_Page = new Label { AutoSize = true, Margin = new Padding(12, 8, 0, 0) };
        private readonly List<Image> m_Images = new List<Image>();
        private int m_Index;

        public static fmDebugOperateStep Instance
        {
            get
            {
                if (s_Instance == null || s_Instance.IsDisposed)
                {
                    s_Instance = new fmDebugOperateStep();
                }
                return s_Instance;
            }
        }

        private fmDebugOperateStep()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(6) };
            Button previous = new Button { Text = "上一步", AutoSize = true };
            Button next = new Button { Text = "下一步", AutoSize = true };
            // ShowStep clamps the index, so clicking past the first or last step stays on that
            // step.
            previous.Click += (sender, e) => ShowStep(m_Index - 1);
            next.Click += (sender, e) => ShowStep(m_Index + 1);
            buttons.Controls.AddRange(new Control[] { previous, next, lb_Page });
            Controls.Add(pb_Step);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 560);
        }

        /// <summary>
        /// 读入一组步骤图片；缺少图片时返回 false
        /// </summary>
        public bool LoadImageList(string prefix, int count, string title)
        {
            // Pages are gathered in a separate list so a missing file leaves the current set
            // shown.
            List<Image> images = new List<Image>();
            for (int i = 1; i <= count; i++)
            {
                string path = Path.Combine(Path.Combine(Application.StartupPath, "DebugStep"), prefix + i + ".png");
                if (!File.Exists(path))
                {
                    return false;
                }
                // Image.FromFile keeps the file open for as long as the image lives.
                images.Add(Image.FromFile(path));
            }
            m_Images.Clear();
            m_Images.AddRange(images);
            Text = title;
            // count must be at least 1. With nothing loaded, m_Images[0] throws.
            ShowStep(0);
            return true;
        }

        private void ShowStep(int index)
        {
            // With 5 images, index 5 becomes 4 and -1 becomes 0.
            m_Index = Math.Max(0, Math.Min(index, m_Images.Count - 1));
            pb_Step.Image = m_Images[m_Index];
            lb_Page.Text = string.Format("{0}/{1}", m_Index + 1, m_Images.Count);
        }

        public new void Show(IWin32Window owner)
        {
            if (Visible)
            {
                Activate();
                return;
            }
            base.Show(owner);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 隐藏而不关闭，下次再用
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as the owner closing, let the form be disposed.
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
