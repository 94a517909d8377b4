/*
 * A borderless form without a taskbar entry that hosts one of two loading panels, chosen by the OS
 * major version, and is shared through a lazily created instance. Show, ShowDialog and CloseMe run
 * their work on the owner's thread through a blocking Invoke when the owner is a Control that
 * needs it. Show centres the window on that owner, or on the primary screen otherwise. A cancel
 * click in either panel sets BCancel and raises OnCancelClicked, and only Show clears the flag.
 * Because these methods are declared with new, a call through a Form-typed reference reaches the
 * base method instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// UCWinLoading的父窗口
    /// </summary>
    public partial class WaitForWindowsInstallDriver : Form
    {
        public event EventHandler<EventArgs> OnCancelClicked;
        /// <summary>
        /// Set by a cancel click and cleared only when Show opens a hidden window; callers read it
        /// through BCancel.
        /// </summary>
        private bool m_bCancel;
        public bool BCancel
        {
            get
            {
                return m_bCancel;
            }
        }

        private static WaitForWindowsInstallDriver m_Instance = null; 
        /// <summary>
        /// Created on first access and then reused. CloseMe only hides it, so the same window and
        /// its cancel state carry over between uses; a window that was closed (with its owner, or
        /// by the user) is made again.
        /// </summary>
        public static WaitForWindowsInstallDriver Instance
        {
            get
            {
                if (m_Instance == null || m_Instance.IsDisposed)
                {
                    m_Instance = new WaitForWindowsInstallDriver(); 
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// WindowsInstallDriver
        /// </summary>
        public WaitForWindowsInstallDriver()
        {
            InitializeComponent();       
            // Major version 6 or higher selects the 362×243 panel and lower versions the 586×420
            // one; the form takes that panel's size, and only that panel is added.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                Size = ucWin7Loading1.Size;
                Controls.Add(ucWin7Loading1);
            }
            else
            {
                Size = ucWinXpLoading1.Size;
                Controls.Add(ucWinXpLoading1);
            }
        }

        public void CloseMe(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control != null)
            {
                // Invoke waits until the owner's thread has run Hide, so the window is hidden by
                // the time CloseMe returns.
                if (control.InvokeRequired)
                {
                    control.Invoke(new EventHandler((c, e) =>
                    {
                        Hide();

                    }));
                }
                else
                {
                    Hide();
                }
            }
            else
            {
                if (this.InvokeRequired)
                {
                    Invoke(new EventHandler((c, e) =>
                    {
                        Hide();
                    }));
                }
                else
                {
                    Hide();
                }
            }  
        } 
        /// <summary>
        /// 重写Show
        /// </summary>
        /// <param name="owner"></param>
        public new void Show(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control != null)
            {
                // Runs on the owner's thread and waits for it; Visible is checked there, so a
                // repeat call for a window already showing keeps its position and cancel flag.
                if (control.InvokeRequired)
                {
                    control.Invoke(new EventHandler((c, e) =>
                    { 
                        if (Visible)
                        {
                            return;
                        }
                        m_bCancel = false;
                        // Centres on the owner's Location, which is in screen coordinates for a
                        // top-level form: an owner at (100,100), 800×600 in size, with this window
                        // at 362×243 gives (319,279).
                        Location =
                            new Point(
                                control.Location.X + control.Width / 2 - Width / 2,
                                control.Location.Y + control.Height / 2 - Height / 2);
                        base.Show(owner);
                    }));
                }
                else
                {
                    if (Visible)
                    {
                        return;
                    }
                    m_bCancel = false;
                    Location =
                        new Point(
                            control.Location.X + control.Width / 2 - Width / 2,
                            control.Location.Y + control.Height / 2 - Height / 2);
                    base.Show(owner);
                }
            }
            else
            {
                if (Visible)
                {
                    return;
                }
                m_bCancel = false;

                // Without a Control owner, the window is centred in the primary screen's working
                // area, which leaves out the taskbar.
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                Location =
                    new Point(
                        area.X + area.Width / 2 - Width / 2,
                        area.Y + area.Height / 2 - Height / 2);
                // A plain Show, so any non-Control owner that was passed in is not used.
                Show();
            }
        }
        /// <summary>
        /// 重写ShowDialog
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control != null)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new EventHandler((c, e) =>
                    {
                        // The modal result is stored on the form and read after Invoke returns, so
                        // the calling thread waits for as long as the dialog stays open.
                        DialogResult =  base.ShowDialog(owner);
                    }));
                }
                else
                {
                    DialogResult = base.ShowDialog(owner);
                }
            }
            else
            {
                // Non-Control owners are ignored, and the dialog is shown without an owner.
                DialogResult = base.ShowDialog();
            }
            return DialogResult;
        }

        private void ucWinLoading_OnCancelClicked(object sender, EventArgs e) 
        {
            // The flag is set before subscribers run, so handlers that read BCancel see true; the
            // sender is whatever the panel passed along.
            m_bCancel = true;
            if (null != OnCancelClicked)
            {
                OnCancelClicked(sender, e);
            }
        }
    }
} 
