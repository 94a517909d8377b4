/*
 * Static overloads that show a MessageBoxView dialog. Each overload fills the arguments it does
 * not take with defaults and forwards to one of two private ShowWindow methods, split by whether
 * the icon is a MessageBoxIcon value or a Bitmap. ShowWindow creates a new view, applies the
 * requested size only when it exceeds the view's minimum in at least one dimension, and sets the
 * view to centre on its parent. It then hands everything to DrawWindow and returns that result
 * after disposing the view. The defaults are an empty caption, empty button texts, no icon and the
 * first button as default.
 */
using System.Windows.Forms;
using System.Drawing;
using Com.prinenor.WinForms.UserControls.UC_MessageBox;

namespace UserControls.UC_MessageBox
{
    /// <summary>
    /// 在MessageBox中显示自定义界面内的功能
    /// </summary>
    public class MessageBoxEx
    {
        /// <summary>
        /// Builds, shows and disposes one view per call, with the icon passed on as a
        /// MessageBoxIcon value.
        /// </summary>
        private static DialogResult ShowWindow(IWin32Window owner, Size boxSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk, string btnMsgCancel,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            // A new view per call, so no state from an earlier message carries over.
            MessageBoxView formMsgBox = new MessageBoxView();
            
            // The OR means one larger dimension is enough: (0,0) keeps the designed size, while
            // (500,100) against a 300×150 minimum is assigned whole, height included.
            if (boxSize.Width > formMsgBox.MinimumSize.Width || boxSize.Height > formMsgBox.MinimumSize.Height)
            {
                formMsgBox.Size = boxSize;
            }
            // CenterParent places a modal form against its owner, and the owner is passed on to
            // DrawWindow with the rest.
            formMsgBox.StartPosition = FormStartPosition.CenterParent;

            // Text, alignment, caption, buttons, button texts, icon and default button are all
            // applied inside DrawWindow; this method only sizes, positions and disposes the view.
            DialogResult result = formMsgBox.DrawWindow(owner,text, 
                horizontalAlignment,
                caption, buttons, btnMsgOk, btnMsgCancel, icon, defaultbutton);

            // Disposed once DrawWindow has produced its result; the DialogResult is an enum value,
            // so it stays usable after disposal.
            formMsgBox.Dispose();

            return result;
        }
        /// <summary>
        /// The same steps as the overload above, except that the icon is a Bitmap from the caller
        /// instead of a MessageBoxIcon.
        /// </summary>
        private static DialogResult ShowWindow(IWin32Window owner, Size boxSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk,string btnMsgCancel,
            Bitmap iconPic,MessageBoxDefaultButton defaultbutton)
        {
            MessageBoxView formMsgBox = new MessageBoxView();
            
            if (boxSize.Width > formMsgBox.MinimumSize.Width || boxSize.Height > formMsgBox.MinimumSize.Height)
            {
                formMsgBox.Size = boxSize;
            }
            formMsgBox.StartPosition = FormStartPosition.CenterParent;

            DialogResult result = formMsgBox.DrawWindow(owner,text,
                horizontalAlignment, caption, 
                buttons, btnMsgOk, btnMsgCancel, iconPic,defaultbutton); 
            formMsgBox.Dispose();

            return result;
        }

        /// <summary>
        /// 只有提示内容和关闭按钮，文字可选择对齐方式
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, string text, HorizontalAlignment horizontalAlignment)
		{						
			// Size(0,0) never exceeds the minimum, so the view keeps its designed size; the
			// buttons are OK only, with an empty caption and empty button texts, no icon and the
			// first button as default.
			return ShowWindow(owner, new Size(0, 0), text, horizontalAlignment,
			    "",MessageBoxButtons.OK, "", "", MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

        /// <summary>
        /// 在标题栏输入提示文字，文字可选择对齐方式
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment)
        {
            // The same defaults as the shorter overload, but formSize is applied when either of
            // its dimensions exceeds the view's minimum.
            return ShowWindow(owner, formSize, text, horizontalAlignment,
                "",MessageBoxButtons.OK, "", "", MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 输入标题及提示文字
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption)
        {
            // Adds a caption; the buttons stay OK only, with empty texts.
            return ShowWindow(owner, formSize, text,
                 horizontalAlignment, caption,
                 MessageBoxButtons.OK, "", "", MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 输入标题及提示文字，根据需要添加可用的关闭按钮
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons)
        {
            // The caller chooses the button set; the button texts are passed as empty strings, and
            // what DrawWindow does with them decides what the buttons show.
            return ShowWindow(owner, formSize, text,
               horizontalAlignment, caption,
               buttons, "", "",MessageBoxIcon.None ,MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 输入标题及提示文字，添加关闭"OK"及"Cancel"，并显示按钮自定义文字
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="btnMsgOk"></param>
        /// <param name="btnMsgCancel"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk, string btnMsgCancel)
        {
            // Custom texts for the OK and Cancel buttons, still with no icon and Button1 as the
            // default.
            return ShowWindow(owner, formSize, text,
                horizontalAlignment, caption,
                buttons, btnMsgOk, btnMsgCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 输入标题及提示文字，添加关闭"OK"及"Cancel"，并显示按钮自定义文字,可显示该标记对应的提示图标
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="btnMsgOk"></param>
        /// <param name="btnMsgCancel"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk,
            string btnMsgCancel,MessageBoxIcon icon)
        {
            // Adds a standard icon and goes through the MessageBoxIcon ShowWindow.
            return ShowWindow(owner, formSize, text,
                horizontalAlignment, caption,
                buttons, btnMsgOk, btnMsgCancel, icon, MessageBoxDefaultButton.Button1);
        }

         /// <summary>
        /// 输入标题及提示文字，添加关闭"OK"及"Cancel"，并显示按钮自定义文字,可显示图片提示
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="btnMsgOk"></param>
        /// <param name="btnMsgCancel"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk,
            string btnMsgCancel, Bitmap iconPic)
        {
            // A null literal in the last position binds to this overload, since null cannot
            // convert to the MessageBoxIcon enum.
            return ShowWindow(owner, formSize, text,
                horizontalAlignment, caption,
                buttons, btnMsgOk, btnMsgCancel, iconPic,MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 输入标题及提示文字，添加关闭"OK"及"Cancel"，并显示按钮自定义文字,可显示该标记对应的提示图标并选中相应按钮
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="btnMsgOk"></param>
        /// <param name="btnMsgCancel"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk,
            string btnMsgCancel, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The full form with a standard icon; every argument is forwarded unchanged.
            return ShowWindow(owner, formSize, text,
                horizontalAlignment, caption,
                buttons, btnMsgOk, btnMsgCancel, icon, defaultButton);
        }

        /// <summary>
        /// 输入标题及提示文字，添加关闭"OK"及"Cancel"，并显示按钮自定义文字,可显示该图片提示并选中相应按钮
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSize"></param>
        /// <param name="text"></param>
        /// <param name="horizontalAlignment"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="btnMsgOk"></param>
        /// <param name="btnMsgCancel"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, Size formSize, string text,
            HorizontalAlignment horizontalAlignment, string caption, MessageBoxButtons buttons, string btnMsgOk,
            string btnMsgCancel, Bitmap iconPic, MessageBoxDefaultButton defaultButton)
        {
            // The full form with a Bitmap icon; every argument is forwarded unchanged.
            return ShowWindow(owner, formSize, text,
                horizontalAlignment, caption,
                buttons, btnMsgOk, btnMsgCancel, iconPic, defaultButton);
        }
        /// <summary>
        /// The default constructor of <see cref="MessageBoxEx" /> class.
        /// </summary>
        public MessageBoxEx()
        {
						
        }
    }
}
