/*
 * Rich text box that shows text but cannot be focused, typed into or clicked. WndProc drops focus,
 * key and mouse-button messages before the base control sees them, and an arrow cursor replaces
 * the text cursor.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 富文本，不能编辑文本
    /// </summary>
    public class ReadOnlyRichTextBox : RichTextBox
    {
        private System.ComponentModel.IContainer components;

        #region 内容不能选中 释放资源

        public ReadOnlyRichTextBox()
        {
            InitializeComponent();
            // The arrow cursor keeps the box from looking editable.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Standard Win32 message identifiers, compared against Message.Msg in WndProc.
        /// </summary>
        const int WM_SETFOCUS = 0x0007;
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_LBUTTONDBLCLK = 0x0203;
        const int WM_RBUTTONDOWN = 0x0204;
        const int WM_RBUTTONUP = 0x0205;
        const int WM_RBUTTONDBLCLK = 0x0206;
        const int WM_KEYDOWN = 0x0100;
        const int WM_KEYUP = 0x0101;

       

        /// <summary>
        /// Swallowed messages never reach RichTextBox, so no caret, selection or click handling
        /// happens; every other message, such as painting, goes to base.WndProc unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETFOCUS
            ||
            m.Msg == WM_KEYDOWN ||
            m.Msg == WM_KEYUP ||
            m.Msg == WM_LBUTTONDOWN ||
            m.Msg == WM_LBUTTONUP ||
            m.Msg == WM_LBUTTONDBLCLK ||
            m.Msg == WM_RBUTTONDOWN ||
            m.Msg == WM_RBUTTONUP ||
            m.Msg == WM_RBUTTONDBLCLK
            )
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
