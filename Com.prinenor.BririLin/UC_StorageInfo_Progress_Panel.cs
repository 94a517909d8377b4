/*
 * Holds two UC_StorageInfoProgress bars, the mobile one above and the SD one below, forwarding
 * per-type sizes and totals to each and resetting both together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Common.Enmu;

namespace Com.prinenor.BririLin
{
    public partial class UC_StorageInfo_Progress_Panel : System.Windows.Forms.UserControl
    {
        public UC_StorageInfo_Progress_Panel()
        {
            InitializeComponent();
        }

        private void UC_StorageInfo_Progress_Panel_Resize(object sender, EventArgs e)
        {
            // Only the widths follow the panel; the positions and heights stay as the designer set
            // them.
            uC_StorageInfoProgress_mobile.Width = this.Width;
            uC_StorageInfoProgress_SD.Width = this.Width;
        }

        public void SetMobileProgress(Dictionary<EnumMobileContentType, float> sInfo, float total)
        {
            uC_StorageInfoProgress_mobile.SetProgress(sInfo, total);
            // Refresh repaints at once instead of waiting for the next paint cycle.
            this.Refresh();
        }

        public void SetSDProgress(Dictionary<EnumMobileContentType, float> sInfo, float total)
        {
            uC_StorageInfoProgress_SD.SetProgress(sInfo, total);
            this.Refresh();
        }

        public void Reset()
        {
            this.uC_StorageInfoProgress_mobile.Reset();
            this.uC_StorageInfoProgress_SD.Reset();
        }

    }
}
