/*
 * A fixed panel of an icon and two labels, with no behaviour beyond its designer layout.
 */
using System.Windows.Forms;
using ProgressODoom;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin.Content_Scan
{
    public partial class UC_RepairComplet : UserControl
    {
        public UC_RepairComplet()
        {
            InitializeComponent();
        }
    }
}
