using System;
using System.Windows.Forms;
using Entity;
using TianyiBLL;

namespace Com.prinenor.BririLin.Content_Scan
{
    /// <summary>
    /// 体检首页的右侧：先显示“一键修复”，点击后进入体检（UC_ContentScanMain）
    /// </summary>
    public class UC_ScanMain : UserControl
    {
        private UC_Repairing uC_Repairing;
        private UC_ContentScanMain uC_ContentScanMain;
        private ScanInfo m_ScanInfo;

        public UC_ScanMain()
        {
            uC_Repairing = new UC_Repairing { Dock = DockStyle.Fill };
            uC_ContentScanMain = new UC_ContentScanMain { Dock = DockStyle.Fill, Visible = false };
            // Both views fill the control, and only one is visible at a time.
            Controls.Add(uC_ContentScanMain);
            Controls.Add(uC_Repairing);
            uC_Repairing.OnScanBegin += new EventHandler<EventArgs>(uC_Repairing_OnScanBegin);
        }

        /// <summary>
        /// 本机型的体检设置
        /// </summary>
        public void SetCurrentPhoneScanInfo(ScanInfo info)
        {
            // Only stores the settings and returns to the repair view. The scan itself starts on
            // OnScanBegin.
            m_ScanInfo = info;
            uC_ContentScanMain.Visible = false;
            uC_Repairing.Visible = true;
        }

        private void uC_Repairing_OnScanBegin(object sender, EventArgs e)
        {
            uC_Repairing.Visible = false;
            uC_ContentScanMain.Visible = true;
            // The device number and details are read at click time, not when the settings were
            // set.
            uC_ContentScanMain.SetContentValue(CurrentDeviceDetailInfo.DeviceNumber, CurrentDeviceDetailInfo.PhoneDetailInfo, m_ScanInfo);
            uC_ContentScanMain.LoadContent();
        }

        /// <summary>
        /// 断开或离开时停止体检
        /// </summary>
        public void ClosePhoneScan()
        {
            // Leaves the control in its first state, ready for another SetCurrentPhoneScanInfo or
            // scan.
            uC_ContentScanMain.DisconContent();
            uC_ContentScanMain.PurgeThread();
            uC_ContentScanMain.Visible = false;
            uC_Repairing.Visible = true;
        }
    }
}
