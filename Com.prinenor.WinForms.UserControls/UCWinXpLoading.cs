/*
 * A fixed 586×420 loading panel that shows an animated picture and a cancel image button. Each
 * click of the button is passed outward as OnCancelClicked, with the button's sender kept.
 */
using System;
using System.Windows.Forms;


namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 等待对话框
    /// 窗体大小 586 * 420
    /// </summary>
    /// <CHECKMAINCODE>MC</CHECKMAINCODE> 
    /// <CHECKPROJ>LoadUI</CHECKPROJ>
    public partial class UCWinXpLoading : UserControl
    {
        public event EventHandler<EventArgs> OnCancelClicked;

        public UCWinXpLoading()
        {
            InitializeComponent();
        }

        private void btn_Cancel_OnButtonClicked(object sender, EventArgs e) 
        { 
            // Without a subscriber the click is dropped.
            if (null != OnCancelClicked) 
            { 
                OnCancelClicked(sender, e); 
            } 
        }
    } 
} 
