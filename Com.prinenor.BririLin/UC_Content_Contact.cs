/*
 * Shows a connected device's contact lists in a grid, with one sidebar bar per list; each bar's
 * Tag (0 and 1 in the designer) is the list type and the cache key. After Connect, the next JumpDo
 * runs a background pass that loads every list in turn and writes each count into its bar's
 * caption. Loaded lists are cached in m_ContactInfo, so clicking a bar shows its cached list,
 * while the refresh button reloads only the shown one. Worker results reach the grid through
 * completion handlers, and export writes the selected rows to a file picked in the save dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Com.prinenor.WinForms.UserControls;
using Common;
using Common.Enum;
using Entity;
using AdbAdapter;
using Communication;


namespace Com.prinenor.BririLin
{
    public partial class UC_Content_Contact : UCMainContentPanel
    {
        /// <summary>
        /// Loads a contact list for a given type and writes the CSV export.
        /// </summary>
        private ContactDataHelper dataHelper;

        /// <summary>
        /// Tag value of the bar whose list is in the grid; -1 means no bar is shown.
        /// </summary>
        private int m_NowType;
        /// <summary>
        /// One entry per bar Tag, where null means not loaded. Keys are boxed ints, and lookups
        /// with the int m_NowType still match because boxed ints compare by value.
        /// </summary>
        private Dictionary<object, List<Contact>> m_ContactInfo;
        /// <summary>
        /// Most recent single-list load; each StandByWork call replaces it, so Reset can cancel
        /// only the latest one.
        /// </summary>
        private BackWorker m_GetDataWorker;
        /// <summary>
        /// The pass over all bars started by JumpDo.
        /// </summary>
        private BackWorker m_StartGetDataWork;
        /// <summary>
        /// Lets StartDoWork wait for each single-list load; StatCompleteDoTing sets it.
        /// </summary>
        private AutoResetEvent m_ResetEvent;
        /// <summary>
        /// Mirrors the select-all icon; the header icon click flips it.
        /// </summary>
        private bool m_AllChecked;

        /// <summary>
        /// Set by Connect and cleared by JumpDo, so the full load runs once per connection.
        /// </summary>
        private bool m_Refresh;
        /// <summary>
        /// Completion handlers re-enable refresh only while this is true, so a disconnect during a
        /// load leaves it disabled.
        /// </summary>
        private bool m_Connect;

        #region instance method
        /// <summary>
        /// Adds a null cache entry for each bar; two bars with the same Tag would make
        /// Dictionary.Add throw.
        /// </summary>
        public UC_Content_Contact()
        {
            InitializeComponent();
            dataHelper = new ContactDataHelper();
            m_ContactInfo = new Dictionary<object, List<Contact>>();
            foreach (Control ctl in panel_mobile.Controls)
            {
                if (ctl is UC_OutlookBar)
                {
                    m_ContactInfo.Add(ctl.Tag, null);
                }
            }

            m_AllChecked = false;
            m_Refresh = false;
            m_Connect = false;
            m_ResetEvent = new AutoResetEvent(false);
            this.m_NowType = -1;
        }
        /// <summary>
        /// Does nothing unless Connect ran since the last pass. It selects the first bar, empties
        /// the grid and select-all icon, disables refresh, then starts StartDoWork, with
        /// CompletDoFistWork to finish.
        /// </summary>
        public override void JumpDo()
        {
            if (this.m_Refresh)
            {
                this.m_NowType = (int)uC_OutlookBar_whole.Tag;
                SelectOutlookbar(uC_OutlookBar_whole);
                hGrid1.DataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
                SetCheckAllIconEventArgs checkArg = new SetCheckAllIconEventArgs(false);
                hGrid1_OnSetSelectAllIcon(null, checkArg);
                this.SetTheButtonEnable(false);
                this.m_StartGetDataWork = new BackWorker(null, StartDoWork, null, CompletDoFistWork);
                this.m_StartGetDataWork.Start();
                this.pb_waiting.Show();
                this.m_Refresh = false;
            }
        }
        /// <summary>
        /// Cancels both workers and nulls every cache entry while keeping its key, so later lookups
        /// by Tag still find an entry. The grid, icon and spinner are then cleared, and m_NowType
        /// goes back to -1.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            if (m_GetDataWorker != null)
            {
                m_GetDataWorker.Cancel();
                m_GetDataWorker = null;
            }
            if (m_StartGetDataWork != null)
            {
                m_StartGetDataWork.Cancel();
                m_StartGetDataWork = null;
            }

            foreach (Control ctl in panel_mobile.Controls)
            {
                if (ctl is UC_OutlookBar)
                {
                    m_ContactInfo[ctl.Tag] = null;
                }
            }
            this.hGrid1.DataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
            SetCheckAllIconEventArgs e = new SetCheckAllIconEventArgs(false);
            hGrid1_OnSetSelectAllIcon(null, e);
            pb_waiting.Hide();
            m_NowType = -1;
        }
        /// <summary>
        /// Resets first so no load keeps filling the grid, then shows the not-connected panel with
        /// zero counts.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();
            this.Reset();


            panel_outlook_notconnected.Visible = true;
            panel_outlook_mobile.Visible = false;
            foreach (Control ctl in panel_mobile.Controls)
            {
                if (ctl is UC_OutlookBar)
                {
                    UC_OutlookBar outlookbar = (UC_OutlookBar)ctl;
                    // The "&" placeholder takes the count, e.g. "UIM通讯录(&)" becomes "UIM通讯录(0)".
                    outlookbar.Caption = outlookbar.DefCaption.Replace("&", "0");
                }
            }
            this.m_Connect = false;
            this.SetTheButtonEnable(false);
        }
        /// <summary>
        /// Only marks data as stale; nothing loads until JumpDo sees m_Refresh.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
            this.m_Connect = true;
            this.SetTheButtonEnable(true);
            foreach (Control ctl in panel_mobile.Controls)
            {
                if (ctl is UC_OutlookBar)
                {
                    UC_OutlookBar outlookbar = (UC_OutlookBar)ctl;
                    outlookbar.Caption = outlookbar.DefCaption.Replace("&", "0");
                }
            }

            panel_outlook_notconnected.Visible = false;
            panel_outlook_mobile.Visible = true;
            this.m_Refresh = true;
            this.m_AllChecked = false;
        }



        private void StartDoWork(object sender, DoWorkEventArgs e)
        {
            foreach (Control c in panel_mobile.Controls)
            {
                if (c is UC_OutlookBar)
                {
                    // A disconnect or reset cancels this loop; it stops before the next list.
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Each list is loaded by its own worker, and this thread then blocks until
                    // StatCompleteDoTing signals. Lists therefore load one after another, and the
                    // count read just below is already filled in. Every bar is fetched with
                    // refresh set, so cached lists are always replaced. The signal is cleared
                    // before the load starts, so a load that ends at once is not missed.
                    m_ResetEvent.Reset();
                    this.StandByWork((int)c.Tag, true, true, GetData, null, StatCompleteDoTing);
                    m_ResetEvent.WaitOne();
                    UC_OutlookBar ucBar = (UC_OutlookBar)c;
                    // For a bar other than the shown one, GetData still caches the list before it
                    // cancels, so the count here comes from the cache even though the grid was not
                    // changed.
                    List<Contact> tmpContactList = m_ContactInfo[c.Tag];
                    // This runs on the worker thread, so the caption is set through Invoke; a
                    // loaded list of 12 gives "手机通讯录(12)", and a null list gives 0.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EventHandler(delegate(object o, EventArgs a)
                        {
                             ucBar.Caption = ucBar.DefCaption.Replace("&", tmpContactList == null ? "0" : tmpContactList.Count.ToString());
                        }));
                    }
                    else
                    {
                        ucBar.Caption = ucBar.DefCaption.Replace("&", tmpContactList == null ? "0" : tmpContactList.Count.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Runs once after every bar has been processed and hides the spinner JumpDo showed.
        /// </summary>
        private void CompletDoFistWork(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_Connect)
            {
                this.SetTheButtonEnable(true);
            }
            this.pb_waiting.Hide();
        }
        /// <summary>
        /// The event is set even when the load was cancelled; otherwise StartDoWork would block at
        /// WaitOne forever.
        /// </summary>
        private void StatCompleteDoTing(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new EventHandler(delegate(object o, EventArgs a)
                    {
                        hGrid1.DataSource = (HGridDataSource)e.Result;
                    }));
                }
                else
                {
                    hGrid1.DataSource = (HGridDataSource)e.Result;
                }

            }
            m_ResetEvent.Set();
        }

        /// <summary>
        /// Passes the selected rows, the headers and the cached list of the shown bar to ExportCSV;
        /// the success box appears after that call returns.
        /// </summary>
        private void btn_export_OnButtonClicked(object sender, EventArgs e)
        {
            if (sVContactFile.ShowDialog() == DialogResult.OK)
            {
                dataHelper.ExportCSV(hGrid1.DataSource.SelectedRows, hGrid1.HGColumnHeaders, m_ContactInfo[m_NowType], sVContactFile.FileName);
                UserControls.UC_MessageBox.MessageBoxEx.Show(this, new Size(300, 100), "导出通讯录成功。", HorizontalAlignment.Left, "导出提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        /// <summary>
        /// Clearing the entry first means the cached list is gone even if the reload is cancelled.
        /// </summary>
        private void btn_refresh_OnButtonClicked(object sender, EventArgs e)
        {
            this.m_ContactInfo[this.m_NowType] = null;
            StandByWork(this.m_NowType, true);
        }

        /// <summary>
        /// Shows the cached list without loading anything; a list that was never loaded gives an
        /// empty grid and a count of 0. Clicking the bar already shown does nothing.
        /// </summary>
        void uC_OutlookBar_Click(object sender, EventArgs e)
        {
            UC_OutlookBar outlookbar = sender as UC_OutlookBar;
            if (outlookbar == null)
            {
                return;
            }

            if (outlookbar.Tag.Equals(m_NowType))
            {
                return;
            }
            this.m_NowType = (int)outlookbar.Tag;
            SelectOutlookbar(sender);
            this.hGrid1.DataSource = this.GetDataSource(this.m_ContactInfo[this.m_NowType]);
            outlookbar.Caption = outlookbar.DefCaption.Replace("&", hGrid1.DataSource.RowCount.ToString());
        }
        /// <summary>
        /// Empties the grid and select-all icon and disables refresh before the load starts, so the
        /// user cannot start a second load from the grid's old contents.
        /// </summary>
        private void StandByWork(int type, bool refresh)
        {
            this.hGrid1.DataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
            SetCheckAllIconEventArgs e = new SetCheckAllIconEventArgs(false);
            hGrid1_OnSetSelectAllIcon(null, e);
            this.SetTheButtonEnable(false);
            StandByWork(type, refresh, true, GetData, null, DisData);
            this.pb_waiting.Show();
        }

        /// <summary>
        /// Packs the arguments into a WorkData that GetData reads back through
        /// BackWorkerArguments.Args.
        /// </summary>
        private void StandByWork(int type, bool refresh, bool disData, BackWorker.DoWorkHandler doWork, BackWorker.ProgressChangedHandler progressWork, BackWorker.RunWorkerCompletedEventHandler compleWork)
        {
            WorkData data = new WorkData();
            data.type = type;
            data.refresh = refresh;
            data.disData = disData;
            this.m_GetDataWorker = new BackWorker(data, doWork, progressWork, compleWork);
            m_GetDataWorker.Start();
        }
        /// <summary>
        /// Runs off the UI thread. A list is fetched when refresh is set or nothing is cached, and
        /// the result is stored in the cache. The load is cancelled when the list is null or the
        /// user switched bars meanwhile, so an outdated list never replaces the grid. The rows are
        /// built here, before the final cancellation check.
        /// </summary>
        private void GetData(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            BackWorkerArguments arg = (BackWorkerArguments)e.Argument;
            WorkData data = (WorkData)arg.Args;
            List<Contact> contacts = null;
            if (data.refresh || m_ContactInfo[data.type] == null)
            {
                contacts = this.dataHelper.GetContactData(data.type);
                m_ContactInfo[data.type] = contacts;
            }
            else
            {
                contacts = m_ContactInfo[data.type];
            }

            if (contacts == null || data.type != m_NowType)
            {
                e.Cancel = true;
                return;
            }


            HGridDataSource dataSource = GetDataSource(contacts);

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            e.Result = dataSource;
        }

        /// <summary>
        /// Builds one row per contact in header order: id in the check column, then name, phone and
        /// email. A null list gives a source with no rows.
        /// </summary>
        private HGridDataSource GetDataSource(List<Contact> contacts)
        {
            HGridDataSource dataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
            if (contacts != null)
            {
                foreach (Contact contact in contacts)
                {
                    object[] rowData = new object[dataSource.ColumnCount];
                    rowData[0] = contact.contactid;
                    rowData[1] = contact.name;
                    rowData[2] = contact.phone;
                    rowData[3] = contact.email;
                    dataSource.AddRow(rowData);
                }
            }
            return dataSource;
        }

        /// <summary>
        /// On success it fills the grid and updates only the caption of the shown bar. Even after a
        /// cancel it re-enables refresh and recomputes whether export is allowed.
        /// </summary>
        private void DisData(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                hGrid1.DataSource = (HGridDataSource)e.Result;
                foreach (Control c in panel_mobile.Controls)
                {
                    UC_OutlookBar ucBar = c as UC_OutlookBar;
                    if (ucBar != null && ucBar.Tag.Equals(m_NowType))
                    {
                        ucBar.Caption = ucBar.DefCaption.Replace("&", hGrid1.DataSource.RowCount.ToString());
                    }
                }
            }

            if (m_Connect)
            {
                this.SetTheButtonEnable(true);
            }
            this.SetButtonsEnable(null, null);
            pb_waiting.Hide();
        }
        private void SetTheButtonEnable(bool enabled)
        {
            this.btn_refresh.Enabled = enabled;
        }


        /// <summary>
        /// Export is allowed only while at least one row is selected; the grid's select and
        /// unselect events also call this.
        /// </summary>
        private void SetButtonsEnable(object sender, HGridCellEventArgs e)
        {
            this.btn_export.Enabled = hGrid1.SelectedRows.Count > 0;
        }


        #endregion

        #region event handler method
        /// <summary>
        /// Keeps m_AllChecked in step with the state the grid reports and swaps the header icon to
        /// match.
        /// </summary>
        private void hGrid1_OnSetSelectAllIcon(object sender, SetCheckAllIconEventArgs e)
        {
            m_AllChecked = e.Checked;
            if (e.Checked)
            {
                hColumnHeader1.CHIcon = Properties.Resources.checkbox_checked;
            }
            else
            {
                hColumnHeader1.CHIcon = Properties.Resources.checkbox_on;
            }
        }
        /// <summary>
        /// Flips the stored state and applies it to every row in view; the grid then reports back
        /// through OnSetSelectAllIcon.
        /// </summary>
        private void hColumnHeader1_IconClicked(object sender, EventArgs e)
        {
            m_AllChecked = !m_AllChecked;
            hGrid1.SelectAllRowsInView(m_AllChecked);
        }
        #endregion
        /// <summary>
        /// Clears every bar and then checks the chosen one, so only one bar is checked at a time.
        /// The cast throws if sender is not a bar.
        /// </summary>
        private void SelectOutlookbar(object sender)
        {
            UC_OutlookBar ucSel = (UC_OutlookBar)sender;
            foreach (Control tagCtl in panel_mobile.Controls)
            {
                if (tagCtl is UC_OutlookBar)
                {
                    ((UC_OutlookBar)tagCtl).Checked = false;
                }
            }
            ucSel.Checked = true;
        }

        #region 内部类
        /// <summary>
        /// Arguments for one load: the bar Tag, whether to bypass the cache, and the disData flag.
        /// </summary>
        public struct WorkData
        {
            public int type;
            public bool refresh;
            public bool disData;
        }
        #endregion
    }

}
