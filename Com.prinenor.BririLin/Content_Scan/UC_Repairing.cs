/*
 * A prompt panel whose picture button, when clicked, raises OnScanBegin with the button as sender;
 * nothing is raised while no handler is attached.
 */
using System;
using System.Windows.Forms;

namespace Com.prinenor.BririLin.Content_Scan
{
    public partial class UC_Repairing : UserControl
    {
        public event EventHandler<EventArgs> OnScanBegin;

        public UC_Repairing()
        {
            InitializeComponent();
            this.pbtRepair.OnButtonClicked += new EventHandler<EventArgs>(pbtRepair_OnButtonClicked);
        }

        void pbtRepair_OnButtonClicked(object sender, EventArgs e)
        {
            if (OnScanBegin != null)
            {
                this.OnScanBegin(sender, e);
            }
        }
    }
}
