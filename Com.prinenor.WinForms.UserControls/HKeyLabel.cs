using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// HCellView 中显示文字的标签；HGrid 会把它的鼠标事件挂到所在单元格
    /// </summary>
    public class HKeyLabel : Label
    {
    }
}
