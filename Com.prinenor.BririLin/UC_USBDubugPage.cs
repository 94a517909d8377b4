/*
 * Shows an image of phone tiles and opens the matching step-by-step guide when a tile is clicked.
 * It also gates the next button on a confirmation checkbox and, on click, sends the parent
 * Frm_Main to one of two pages. Five fixed rectangles, in picture-box coordinates, drive both the
 * hover cursor and the click dispatch. The guide window is the shared fmDebugOperateStep.Instance.
 * SetContionDevices must run before the next button is clicked, because the click handler reads
 * m_DeviceEx.
 */
using System;
using AdbAdapter;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Entity;
using Com.prinenor.WinForms.UserControls.Properties;
using System.Threading;
using Communication;
using TianyiBLL;

using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin
{
    public partial class UC_USBDubugPage : UCMainContentPanel
    {
        /// <summary>
        /// Assigned only in SetContionDevices and read by the next-button handler through its
        /// DeviceDriverID.
        /// </summary>
        DeviceEx m_DeviceEx;

        private Rectangle m_NormoAndroid16_32;  //Android1.6-3.2手机调试选项卡范围
        private Rectangle m_NormoAndroid40_41;  //Android4.0-4.1手机调试选项卡范围
        private Rectangle m_NormoAndroid42_44;  //Android4.2-4.4手机调试选项卡范围
        private Rectangle m_MiniAndroid;          //小米手机调试选项卡范围
        private Rectangle m_FlymeAndroid;        //魅族手机调试选项卡范围

        public UC_USBDubugPage()
        {
            InitializeComponent();
            // The tiles form a grid of 200x140 areas, three on the top row and two below, with
            // 20-pixel gaps. For example, point (230,170) falls inside m_FlymeAndroid and point
            // (210,50) falls in no tile.
            m_NormoAndroid16_32 = new Rectangle(0, 0, 200, 140);
            m_NormoAndroid40_41 = new Rectangle(220, 0, 200, 140);
            m_NormoAndroid42_44 = new Rectangle(440, 0, 200, 140);
            m_MiniAndroid = new Rectangle(0, 160, 200, 140);
            m_FlymeAndroid = new Rectangle(220, 160, 200, 140);
        }

        //根据窗口大小调整控件位置
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (pictureBox1 != null)
            {
                // Centres the 640-wide image horizontally and places it near the top. With a
                // 955x555 control, x = 477-320 = 157 and y = 277-185-50 = 42, both by integer
                // division.
                pictureBox1.Location = new Point(base.Width / 2 - 320, base.Height / 2 - base.Height / 3 - 50);
            }

            if (ckbSltDebug != null)
            {
                // The offsets 75, 73 and 431 are about half the checkbox, button and service-panel
                // widths (151, 146, 862), so each is centred horizontally while its Y is kept.
                ckbSltDebug.Location = new Point(base.Width / 2 - 75, ckbSltDebug.Location.Y);
            }

            if (ckbSltDebug != null)
            {
                this.uC_Goback.Location = new Point(base.Width / 2 - 73, uC_Goback.Location.Y);
            }

            if (ckbSltDebug != null)
            {
                this.uC_DeBugService1.Location = new Point(base.Width / 2 - 431, uC_DeBugService1.Location.Y);
            }
        }
        /// <summary>
        /// 重启启动adb服务
        /// </summary>
        /// <param name="obj"></param>
        private void ReStartAdb(Object obj)
        {
            Utilitier.ReStartAdb(Application.StartupPath);
        }

        private void uC_Goback_OnButtonClicked(object sender, EventArgs e)
        {
            // The adb restart runs on a pool thread, so the page switch below proceeds without
            // waiting for it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ReStartAdb));//重启adb服务
            // With no driver ID and no CD-ROM that has content, the device goes to the
            // unknown-device upload page. Otherwise it goes to the install page. Both branches
            // need the parent form to be a Frm_Main.
            if (string.IsNullOrEmpty(m_DeviceEx.DeviceDriverID) && Utilitier.GetHasContentCDrom().Count <= 0)
            {
                ((Frm_Main)base.ParentForm).GoToUpLadUnKnownDevices(m_DeviceEx);

            }
            else
            {
                ((Frm_Main)base.ParentForm).GoToInstallDevices(m_DeviceEx);
            }
        }

        private void ckbSltDebug_CheckedChanged(object sender, EventArgs e)
        {
            // The button starts disabled in the designer and becomes clickable only while the box
            // is ticked.
            this.uC_Goback.Enabled = this.ckbSltDebug.Checked;
        }
        /// <summary>
        /// 显示手机修复相应的对应内容
        /// </summary>
        /// <param name="device"></param>
        public void SetContionDevices(DeviceEx device)
        {
            // Only a status of -1 is changed to the offline value; any other status is left as it
            // is.
            if (SystemInfo.Status == -1)
            {
                SystemInfo.Status = (int)DeviceStatus.offline;//将系统状态也设置为离线
            }
            m_DeviceEx = device;
            // Unticking fires CheckedChanged, which disables the next button again. If the box is
            // already unticked, no event fires and the button stays as it was.
            ckbSltDebug.Checked = false;
        }

        #region  鼠标移动事件
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Sets the cursor on the whole control, not just the picture box, so MouseLeave below
            // must restore it.
            if (m_NormoAndroid16_32.Contains(e.Location) || m_NormoAndroid40_41.Contains(e.Location) ||
                m_NormoAndroid42_44.Contains(e.Location) || m_MiniAndroid.Contains(e.Location)||
                m_FlymeAndroid.Contains(e.Location))
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The tiles do not overlap, so the order of the checks has no effect, and clicks in
            // the gaps do nothing. Each branch passes a key, a number and a caption, and shows the
            // guide over the parent form only when LoadImageList returns true.
            if (m_NormoAndroid16_32.Contains(e.Location))
            {
                if (fmDebugOperateStep.Instance.LoadImageList("Android16_32step", 6, "Android 1.6-3.2 调试模式打开步骤"))
                {
                    fmDebugOperateStep.Instance.Show(this.ParentForm);
                }

            }
            else if (m_NormoAndroid40_41.Contains(e.Location))
            {
                if (fmDebugOperateStep.Instance.LoadImageList("Android40_41step", 7, "Android 4.0-4.1 调试模式打开步骤"))
                {
                    fmDebugOperateStep.Instance.Show(this.ParentForm);
                }
            }
            else if (m_NormoAndroid42_44.Contains(e.Location))
            {
                if (fmDebugOperateStep.Instance.LoadImageList("Android42_44step", 9, "Android 4.2-4.4 调试模式打开步骤"))
                {
                    fmDebugOperateStep.Instance.Show(this.ParentForm);
                }
            }
            else if (m_MiniAndroid.Contains(e.Location))
            {
                if (fmDebugOperateStep.Instance.LoadImageList("AndroidMiuistep", 17, "Mini手机 调试模式打开步骤"))
                {
                    fmDebugOperateStep.Instance.Show(this.ParentForm);
                }
            }
            else if (m_FlymeAndroid.Contains(e.Location))
            {
                if (fmDebugOperateStep.Instance.LoadImageList("AndroidFlymestep", 11, "魅族手机 调试模式打开步骤"))
                {
                    fmDebugOperateStep.Instance.Show(this.ParentForm);
                }
            }
        }
        #endregion
    }
}
