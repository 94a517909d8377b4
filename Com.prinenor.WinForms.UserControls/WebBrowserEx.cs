using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 内嵌网页；新窗口在本控件内打开
    /// </summary>
    public class WebBrowserEx : WebBrowser
    {
        protected override void OnNewWindow(System.ComponentModel.CancelEventArgs e)
        {
            // When the status text holds an http or https link, the popup is cancelled and the
            // link opens in this control.
            if (StatusText != null && StatusText.StartsWith("http"))
            {
                e.Cancel = true;
                Navigate(StatusText);
                return;
            }
            // Any other new-window request keeps the default behaviour.
            base.OnNewWindow(e);
        }
    }
}
