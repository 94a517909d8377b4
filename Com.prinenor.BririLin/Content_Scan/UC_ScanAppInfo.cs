using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 体检推荐应用列表中的一项：名称和说明
    /// </summary>
    public class UC_ScanAppInfo : UserControl
    {
        private Label lb_Name = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font("微软雅黑", 9F, FontStyle.Bold) };
        private Label lb_Remarks = new Label { Dock = DockStyle.Fill, ForeColor = Color.Gray };

        public UC_ScanAppInfo()
        {
            BackColor = Color.Transparent;
            Size = new Size(300, 44);
            // Docking runs from the last-added control backwards. lb_Name therefore takes the top
            // 20 px and lb_Remarks fills the rest.
            Controls.Add(lb_Remarks);
            Controls.Add(lb_Name);
        }

        public void SetValue(string appName, string appRemarks)
        {
            lb_Name.Text = appName;
            lb_Remarks.Text = appRemarks;
        }
    }
}
