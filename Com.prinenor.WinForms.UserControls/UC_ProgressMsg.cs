/*
 * A progress bar with a right-docked text label, meant to be laid over another control while work
 * runs. The public setters can be called from any thread: each posts its work with BeginInvoke to
 * the control's UI thread and returns at once, so the control's handle must already exist. ShowMe
 * adds the control to a target, centres it, disables the target and follows its resizes; HideMe
 * undoes those steps.
 */
using System;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 进度条对话框,可以涵盖在任何控件上
    /// </summary>
    public partial class UC_ProgressMsg : UserControl
    {
        public UC_ProgressMsg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用百分比设置进度条
        /// </summary>
        /// <param name="val"></param>
        public void SetProgressPercent(int val)
        {
            // The percent goes straight to Value, so it must lie in the bar's range (0 to 100
            // here); 40 shows as "40%".
            BeginInvoke(new DeleSetProgressPercent(_deleSetProgressPercent), val);
        }

        /// <summary>
        /// 设置进度条的函数代理
        /// </summary>
        /// <param name="val"></param>
        private delegate void DeleSetProgressPercent(int val);

        /// <summary>
        /// 设置进度条的实际函数
        /// </summary>
        /// <param name="val"></param>
        private void _deleSetProgressPercent(int val)
        {
            pgb.Value = val;
            lb_msg.Text = val + @"%";
        }

        /// <summary>
        /// 使用比率设置进度条
        /// </summary>
        /// <param name="numerator"></param>
        /// <param name="denominator"></param>
        public void SetProgressFraction(int numerator, int denominator)
        {
            BeginInvoke(new DeleSetProgressFraction(_deleSetProgressFraction), numerator, denominator);
        }

        public void SetProgressFractionAndNumber(long numerator, long denominator, int index, int num)
        {
            BeginInvoke(new DeleSetProgressFractionAndNumber(_deleSetProgressFractionAndNumber), numerator, denominator, index, num);
        }

        /// <summary>
        /// The label shows "index/num" only when num is nonzero, so passing num 0 leaves the
        /// earlier text in place.
        /// </summary>
        private void _deleSetProgressFractionAndNumber(long numerator, long denominator, int index,int num)
        {
            // A zero or negative total resets the bar and skips the division.
            if (denominator <= 0)
            {
                pgb.Value = 0;
                if (num != 0)
                {
                    lb_msg.Text = index + @"/" + num;
                }
                return;
            }
            // Uses long arithmetic so large counts do not overflow before dividing: 3,000,000,000
            // of 6,000,000,000 gives 50.
            var n = (int)((numerator * 100) / denominator);
            // An out-of-range result, such as a numerator past the total, leaves both the bar and
            // the label unchanged rather than throwing from Value.
            if (n > pgb.Maximum || n < pgb.Minimum)
            {
				return;
            }
            pgb.Value = n;
            if (num != 0)
            {
                lb_msg.Text = index + @"/" + num;
            }
        } 

        /// <summary>
        /// 设置进度条的函数代理
        /// </summary>
        /// <param name="numerator"></param>
        /// <param name="denominator"></param>
        private delegate void DeleSetProgressFractionAndNumber(long numerator, long denominator,int index, int num);

        /// <summary>
        /// 设置进度条的函数代理
        /// </summary>
        /// <param name="numerator"></param>
        /// <param name="denominator"></param>
        private delegate void DeleSetProgressFraction(int numerator, int denominator);

        /// <summary>
        /// 设置进度条的实际函数
        /// </summary>
        /// <param name="numerator"></param>
        /// <param name="denominator"></param>
        private void _deleSetProgressFraction(int numerator, int denominator)
        {
            // A zero or negative denominator clears both the bar and the label.
            if (denominator <= 0)
            {
                pgb.Value = 0;
                lb_msg.Text = "";
                return;
            }
            // Integer division truncates, so 2 of 3 gives 66, and the label reads "2/3".
            pgb.Value = numerator * 100 / denominator; 
            lb_msg.Text = numerator + @"/" + denominator;
        }

        /// <summary>
        /// 将该进度显示在控件上
        /// </summary>
        /// <param name="control"></param>
        public void ShowMe(Control control)
        {
            // Detaches from the previous parent first, so the overlay sits in one container at a
            // time; HideMe also enables that parent again.
            HideMe();
            // With a null target the control is only made visible and is not attached anywhere.
            if (null != control)
            {
                control.Controls.Add(this);
                BringToFront();
                // Centred with integer halves: a 445-wide control in a 1000-wide parent goes to
                // Left 277.
                Left = (Parent.Width - Width) / 2;
                Top = (Parent.Height - Height) / 2;
                // HideMe unsubscribes from the same parent before every ShowMe, so repeated calls
                // on one target do not stack handlers.
                control.Resize += control_Resize;
                // Disabling the target also blocks input to its other children while the overlay
                // shows.
                control.Enabled = false;
            }
            Visible = true;
        } 
	
        /// <summary>
        /// 隐藏该控件，从任何父窗口上移除
        /// </summary>
        public void HideMe()
        {
            // With no parent there is nothing to undo; Visible is not changed here.
            if (null == Parent)
            {
                return;
            }
            Parent.Enabled = true;
            Parent.Resize -= control_Resize;
            // Removal comes last because Parent becomes null once the control is taken out.
            Parent.Controls.Remove(this);
        }

        private void control_Resize(object sender, EventArgs e)
        {
            if(null == Parent)
            {
					return;
            } 
            // The same centring as ShowMe, repeated on each resize of the parent.
            Left = (Parent.Width - Width) / 2;
            Top = (Parent.Height - Height) / 2;
        }
    }
}
