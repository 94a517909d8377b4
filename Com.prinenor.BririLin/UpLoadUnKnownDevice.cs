/*
 * Shows a page for a phone that could not be connected. Setting a device writes a shared status
 * value of 2 and passes the device to the USB layer. The content panel stays centred on resize,
 * and the two buttons send the main form to its welcome page or its app page.
 */
using Com.prinenor.WinForms.UserControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.BririLin
{
    public partial class UpLoadUnKnownDevice : UCMainContentPanel
    {
        public UpLoadUnKnownDevice()
        {
            InitializeComponent();
        }

        public void SetNowConectionDevice(Entity.DeviceEx device)
        {
            Common.SystemInfo.Status = 2;
            TianyiBLL.BLLUSB.Usb.UpLoadOnKonwPhone(device);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (panel1 != null)
            {
                // The offsets 410 and 220 are about half of panel1's 818×447 size.
                this.panel1.Location = new Point(this.Width / 2 - 410, this.Height / 2 - 220);
            }
        }

        private void uC_Goback_OnButtonClicked(object sender, EventArgs e)
        {
            ((Frm_Main)this.ParentForm).GoToWelcomePage();
        }

        private void uC_GoToMsm_OnButtonClicked(object sender, EventArgs e)
        {
            ((Frm_Main)this.ParentForm).GoToTianYiApps();
        }
    }
}
