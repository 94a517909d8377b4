/*
 * A help strip with two links and an image label. Each one starts the string read from
 * Config.GetObj through Process.Start, so the shell decides how that string is opened.
 */
using System.Windows.Forms;
using Common;

namespace Com.prinenor.WinForms.UserControls
{
    public partial class UC_DeBugService : UserControl
    {
        public UC_DeBugService()
        {
            InitializeComponent();
        }

        private void llbDeviceExplan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//特殊机型驱动下载说明
        {
            try
            {
                // Any exception from the start, such as an empty or unopenable target, is caught
                // and ignored, so a click never throws out of the handler; the other two handlers
                // do the same.
                System.Diagnostics.Process.Start(Config.GetObj.DeviceHelpUrl);
            }
            catch
            { 
            }
        }

        private void lbService_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Config.GetObj.QQService);
            }
            catch
            {
            }
        }

        private void llbDeviceDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Config.GetObj.DeviceUrl);
            }
            catch
            {
            }
        } 
    }
}
