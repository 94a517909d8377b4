/*
 * Shows a fixed loading panel with a spinner and a cancel picture button. A click on that button
 * is raised again to subscribers as OnCancelClicked, with the button as the sender.
 */
using System;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// windos7样式下的Loading控件
    /// </summary>
    public partial class UCWin7Loading : UserControl
    {
        public UCWin7Loading()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> OnCancelClicked;

        private void btn_Cancel_OnButtonClicked(object sender, EventArgs e)
        {
            if (OnCancelClicked!=null)
            {
                OnCancelClicked(sender,e);
            }
        }
    }
}
