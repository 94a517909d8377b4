using System;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Windows消息相关的API
    /// </summary>
    public static class MessageManager
    {
        /// <summary>
        /// The int return and parameter are 32 bits wide, so they carry only 32-bit window values.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// SendMessage waits until the target window has handled the message. PostMessage below
        /// only queues it and returns.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
