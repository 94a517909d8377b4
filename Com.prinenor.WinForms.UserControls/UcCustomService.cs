using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 客服信息（电话、QQ），即扫描首页所用的 UC_ScanCustomService
    /// </summary>
    public class UcCustomService : Com.prinenor.BririLin.UC_ScanCustomService
    {
        /// <summary>
        /// 是否显示客服QQ链接（0 不显示）
        /// </summary>
        public int SetSinaQQ
        {
            set
            {
                // Matching controls are searched for by name at any depth. If none is found,
                // nothing happens.
                foreach (Control link in Controls.Find("lb_QQService", true))
                {
                    link.Visible = value != 0;
                }
            }
        }
    }
}
