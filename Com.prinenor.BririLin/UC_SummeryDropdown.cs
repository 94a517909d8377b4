/*
 * Draws a task summary line beside a status icon. SetMsg updates the text and icon, and OnPaint
 * draws the text vertically centred.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.BririLin
{
    public partial class UC_SummeryDropdown : System.Windows.Forms.UserControl
    {
        private Font m_font;
        /// <summary>
        /// Shown until the first SetMsg call.
        /// </summary>
        private string m_msg = "共有任务：0个，已完成0个";

        public UC_SummeryDropdown()
        {
            InitializeComponent();
            this.SetStyle(
   ControlStyles.UserPaint |
   ControlStyles.AllPaintingInWmPaint |
   ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            m_font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        }

        /// <summary>
        /// 设置任务统计信息
        /// </summary>
        public void SetMsg(int total, int completed, int error)
        {
            // The idle icon appears once every task has completed or failed: total 5, completed 3,
            // error 2 → download; error 1 → downloading. The error count is not shown in the text.
            if (total == completed + error)
                pbDownLoad.Image = Com.prinenor.BririLin.Properties.Resources.download;
            else
                pbDownLoad.Image = Com.prinenor.BririLin.Properties.Resources.downloading;
            m_msg = string.Format("共有任务：{0}个，已完成{1}个", total, completed);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            SizeF textSize = g.MeasureString(m_msg, m_font);
            // Centred, then raised 6 px: a height of 47 and a text height of 17 give (47 − 17) / 2
            // − 6 = 9. X is fixed at 42, just right of the 28-px icon at x 10.
            float top = (this.Height - textSize.Height) / 2f - 6f;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                g.DrawString(m_msg, m_font, brush, new PointF(42f, top));
        }
    }
}
