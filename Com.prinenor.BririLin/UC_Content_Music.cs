/*
 * Shows the music stored on a connected device in a grid and lets the user add, delete and export
 * tracks. Loading, the free-space check before adding, deleting and exporting each run on a
 * BackWorker: its DoWork handler calls MusicDataHelper off the UI thread, and its completion
 * handler updates the grid, buttons and progress bar. Connect and Disconnect switch between the
 * connected and not-connected side panels. Connect also sets m_FirstRefresh, so the list loads the
 * next time the panel becomes visible, through JumpDo, the outlook bar click and SetTheWorkDo.
 * Grid rows carry two hidden trailing columns, raw size and path, which delete and export read
 * back.
 */
namespace Com.prinenor.BririLin
{
	using AdbAdapter;
	using Common;
	using Common.Enum;
	using Communication;
	using UC_MessageBox = UserControls.UC_MessageBox;
	using ProgressODoom;
	using Com.prinenor.WinForms.UserControls;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public class UC_Content_Music : UCMainContentPanel
	{
		#region 声明
		/// <summary>
		/// Shared by every worker handler in this class; its methods are called on worker threads,
		/// not the UI thread.
		/// </summary>
		MusicDataHelper dataHelper;
		/// <summary>
		/// One export item: the device path and the size in bytes, both read from the hidden
		/// trailing grid columns.
		/// </summary>
		public struct MusicData
		{
			public string path;
			public long size;
		}
		/// <summary>
		/// Argument passed to the export worker: the destination folder picked in fbdFile and the
		/// items to copy.
		/// </summary>
		public struct WorkerData
		{
			public string SavePath;
			public MusicData[] data;
		}
		/// <summary>
		/// Runs the list load started by SetTheWorkDo.
		/// </summary>
		BackWorker m_GetDataWorker;
		/// <summary>
		/// Holds whichever delete or export worker was started last, because both buttons assign to
		/// it; Reset cancels it.
		/// </summary>
		BackWorker m_ExportDataWorker;
		/// <summary>
		/// Runs the free-space query that comes before queuing uploads.
		/// </summary>
		BackWorker m_AddDataWorker;
		/// <summary>
		/// Set by Connect, and by CompletedUpLoad while the panel is hidden; JumpDo consumes it to
		/// trigger one reload when the panel is shown.
		/// </summary>
		private bool m_FirstRefresh;
		/// <summary>
		/// The outlook bar currently selected. It is cleared to null to force a reload, because
		/// uC_OutlookBar_whole_Click ignores a second click on the bar already held here.
		/// </summary>
		private UC_OutlookBar m_SelectBar;
		/// <summary>
		/// Lets CompletedUpLoad run its refresh logic on the UI thread through Invoke.
		/// </summary>
		private delegate void ReflshData();
		/// <summary>
		/// Counts from a delete or export run: sun is the number of items attempted, sucess the
		/// number the helper reported done, and fail is sun minus sucess.
		/// </summary>
		public struct ResultData
		{
			public int sucess;
			public int fail;
			public int sun;
		}
		/// <summary>
		/// Mirrors the header checkbox so that clicking the header icon can toggle between
		/// select-all and select-none.
		/// </summary>
		private bool m_AllChecked;
		/// <summary>
		/// Read by DisData, so the refresh button is re-enabled only if the device is still
		/// connected when a load finishes.
		/// </summary>
		private bool m_Connect = false;
		/// <summary>
		/// Result of GetSpaceDo: the device space info, which may be null, plus the file paths the
		/// user picked.
		/// </summary>
		public struct AddResultData
		{
			public PhoneInfo info;
			public string[] paths;
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private PanelEx panel_outlook;
		private PanelEx panel3;
		private PanelEx panel_toolbar;
		private PanelEx panel4;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox btn_search;
		private PanelEx panel_outlook_notconnected;
		private HGridBase hGrid1;
		private PanelEx panel_outlook_mobile;
		private HColumnHeader hColumnHeader1;
		private HColumnHeader hColumnHeader2;
		private HColumnHeader hColumnHeader3;
		private HColumnHeader hColumnHeader4;
		private HColumnHeader hColumnHeader5;
		private HColumnHeader hColumnHeader6;
		private PanelEx panel_mobile;
		private UC_OutlookBar uC_OutlookBar_whole;
		private PanelEx panel1;
		private PanelEx panel_search;
		private System.Windows.Forms.PictureBox pb_waiting;
		private UC_DataViewManager_Music uC_DataViewManager_Music;
		private UC_PictureButton btn_uninstall;
		private UC_PictureButton btn_installNewApp;
		private UC_PictureButton btn_refresh;
		private UC_ProgressMsg uC_ProgressMsg;
		private UC_PictureButton btn_export;
		private System.Windows.Forms.OpenFileDialog opFiles;
		private System.Windows.Forms.FolderBrowserDialog fbdFile;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private PanelEx panel6;
		private PanelEx panel5;

		public UC_Content_Music()
        {
            InitializeComponent();
            dataHelper = new MusicDataHelper();
            m_SelectBar = null;
            m_FirstRefresh = false;
            m_AllChecked = false;
            m_Connect = false;
        }

        /// <summary>
        /// Public way to reload the list. It uses the same rules as a finished upload: reload now
        /// if visible, otherwise defer to the next time the panel is shown.
        /// </summary>
        public void SetRefreshMusic()
        {
            CompletedUpLoad(null, null);
        }

        /// <summary>
        /// Passes uC_OutlookBar_whole as the sender, so the click handler reloads the list. If
        /// m_SelectBar still points at that bar, the handler returns and nothing reloads. The flag
        /// is cleared either way, so this runs at most once per arming.
        /// </summary>
        public override void JumpDo()
        {
            if (m_FirstRefresh)
            {
                uC_OutlookBar_whole_Click(uC_OutlookBar_whole, null);
                m_FirstRefresh = false;
            }
        }

        /// <summary>
        /// Loading is deferred until the panel is actually shown, rather than happening in Connect.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                JumpDo();
            }
        }

        /// <summary>
        /// Cancels all three workers and drops their references. The delete and export completion
        /// handlers return early when they see a cancelled result. The grid then gets a fresh empty
        /// source, the header checkbox is unticked, the selection buttons are disabled and the busy
        /// indicators are hidden. Clearing m_SelectBar means the next bar click reloads.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            if (m_GetDataWorker != null)
            {
                m_GetDataWorker.Cancel();
                m_GetDataWorker = null;
            }
            if (m_ExportDataWorker != null)
            {
                m_ExportDataWorker.Cancel();
                m_ExportDataWorker = null;
            }
            if (m_AddDataWorker != null)
            {
                m_AddDataWorker.Cancel();
                m_AddDataWorker = null;
            }
            
            // A fresh empty data source with one column per visible header replaces whatever rows
            // were loaded.
            hGrid1.DataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
            SetCheckAllIconEventArgs e = new SetCheckAllIconEventArgs(false);
            hGrid1_OnSetSelectAllIcon(null, e);
            this.btn_export.Enabled = false;
            this.btn_uninstall.Enabled = false;
            
            this.pb_waiting.Hide();
            this.uC_ProgressMsg.HideMe();
            m_SelectBar = null;
        }

        /// <summary>
        /// Reset runs first so that work in progress stops before the not-connected panel is shown.
        /// Refresh and add stay disabled until Connect.
        /// </summary>
        public override void Disconnect()
        {
            base.Disconnect();
            Reset();
            this.panel_outlook_notconnected.Visible = true;
            this.panel_outlook_mobile.Visible = false;
            this.btn_installNewApp.Enabled = false;
            this.m_Connect = false;
            SetTheButtonEnable(false);
        }

        /// <summary>
        /// Connect shows the device panel and enables add and refresh. It then arms m_FirstRefresh,
        /// so the real load happens on the next visibility change or JumpDo call.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
            this.m_Connect = true;
            SetTheButtonEnable(true);
            foreach(Control cont in this.panel_mobile.Controls)
            {
                if(cont is UC_OutlookBar)
                {
                    UC_OutlookBar bar = (UC_OutlookBar)cont;
                    // DefCaption holds an "&" placeholder for the track count. It shows 0 until
                    // DisData replaces it with the loaded row count, for example "(&)" becomes
                    // "(12)" for 12 rows.
                    bar.Caption = bar.DefCaption.Replace("&", "0");
                }
            }
            this.btn_installNewApp.Enabled = true;
            this.panel_outlook_notconnected.Visible = false;
            this.panel_outlook_mobile.Visible = true;
            m_FirstRefresh = true;
            m_AllChecked = false;
        }

		#region 下载内容操作

        /// <summary>
        /// Wired to both the row-selected and row-unselected events, so delete and export are
        /// enabled exactly when at least one row is selected.
        /// </summary>
        private void SetButtonsEnable(object sender, HGridCellEventArgs e)
        {
            this.btn_uninstall.Enabled = hGrid1.SelectedRows.Count > 0;
            this.btn_export.Enabled = hGrid1.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Raised by the grid, and also called directly by Reset, SetTheWorkDo and
        /// DeleteMusicCompleted, to keep m_AllChecked and the header icon in step.
        /// </summary>
        private void hGrid1_OnSetSelectAllIcon(object sender, SetCheckAllIconEventArgs e)
        {
            m_AllChecked = e.Checked;
            if (e.Checked)
                hColumnHeader1.CHIcon = Properties.Resources.checkbox_checked;
            else
                hColumnHeader1.CHIcon = Properties.Resources.checkbox_on;
        }

        //全选与反选
        private void hColumnHeader1_IconClicked(object sender, EventArgs e)
        {
            // Flips the remembered state, then selects or clears every row in the current view to
            // match.
            m_AllChecked = !m_AllChecked;
            hGrid1.SelectAllRowsInView(m_AllChecked);
        }

        #endregion
        private void hGrid1_OnRowDeleted(object sender, EventArgs e)
        {
        }

        //添加音乐
        private void btn_installNewApp_OnButtonClicked(object sender, EventArgs e)
        {
            	// opFiles allows multiple files, filtered to mp3, wma and wav. The paths go to a
            	// worker, so the device query does not block the UI.
            	if (opFiles.ShowDialog() == DialogResult.OK)
                {
                    string[] paths = opFiles.FileNames;
                    m_AddDataWorker = new BackWorker(paths, new BackWorker.DoWorkHandler(GetSpaceDo), null, new BackWorker.RunWorkerCompletedEventHandler(GetSpaceCompleted));
                    m_AddDataWorker.Start();
                }
        }
        //获取手机剩余空间和sd卡
        private void GetSpaceDo(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            BackWorkerArguments backargs = (BackWorkerArguments)e.Argument;
            string[] paths = (string[])backargs.Args;
            AddResultData resultD;
            // May return null; GetSpaceCompleted treats null as failure and shows an error instead
            // of uploading.
            resultD.info = dataHelper.GetFreeSpaces();
            resultD.paths = paths;
            e.Result = resultD;
        }

        //添加音乐判断上传
        private void GetSpaceCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns without doing anything when cancelled. Free SD space is sd_rom minus
            // use_sd_rom, and nothing is queued unless it is positive.
            if (!e.Cancelled)
            {
                AddResultData resultData = (AddResultData)e.Result;
                if (resultData.info == null)
                {
                    UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "获取手机信息失败，不能添加音乐，请稍后重试。 ",
                        HorizontalAlignment.Left, "添加音乐提示", MessageBoxButtons.OK, "确定", "");
                    return;
                }
                if ((resultData.info.sd_rom - resultData.info.use_sd_rom) > 0)
                {
                    long size = 0;
                    List<string> list = new List<string>();
                    if (resultData.paths.Length > 0)
                    {
                        // Keeps a running total of accepted file sizes. A file is queued only if
                        // free space stays strictly greater than the total. A rejected file is
                        // listed and its size taken back out, so later smaller files can still
                        // fit. Example: with 10 MB free and files of 6, 5 and 3 MB, the 6 MB file
                        // is queued (total 6), the 5 MB file is rejected (11 does not fit, total
                        // back to 6), and the 3 MB file is queued (total 9).
                        foreach (string path in resultData.paths)
                        {
                            FileInfo dir = new FileInfo(path);
                            size += dir.Length;
                            if ((resultData.info.sd_rom - resultData.info.use_sd_rom) > size)
                            {
                                UC_UploadMusic data = new UC_UploadMusic(path);
                                // Each queued upload reloads the list through CompletedUpLoad when
                                // it reports completion.
                                data.upPicEvent += new EventHandler(CompletedUpLoad);
                                ((Frm_Main)this.ParentForm).CreateTranserTask(data);
                            }
                            else
                            {
                                list.Add(dir.Name + " 大小:" + Utilitier.GetStorageSize(dir.Length));
                                size -= dir.Length;
                            }
                        }
                        if (resultData.paths.Length > 0)
                        {
                            ((Frm_Main)this.ParentForm).ReFreshTaskList();
                        }
                        // Rejected files are reported together in one box, each on its own line
                        // with its formatted size.
                        if (list.Count > 0)
                        {
                            StringBuilder strBuilder = new StringBuilder();
                            foreach (string name in list)
                            {
                                strBuilder.Append("\n" + name + ";");
                            }
                            UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(400, 200),
                                "手机当前剩余空间不能存储以下文件: " + strBuilder.ToString(),
                                HorizontalAlignment.Left, "添加音乐提示", MessageBoxButtons.OK, "确定", "");
                        }
                    }
                }
                else
                {
                    UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "手机SD卡剩余空间已经不足！ ",
                        HorizontalAlignment.Left, "添加音乐提示", MessageBoxButtons.OK, "确定", "");
                }
            }
        }

        //上传数据完成后 刷新数据
        private void CompletedUpLoad(object sender, EventArgs e)
        {
            // Does nothing while the refresh button is disabled, which is the case when
            // disconnected or while a load is running, so uploads finishing mid-load don't start a
            // second load. It may be raised off the UI thread, hence the Invoke. When the panel is
            // hidden, it arms m_FirstRefresh and clears m_SelectBar so the deferred JumpDo click
            // really reloads.
            ReflshData reflshData = null;
            if (btn_refresh.Enabled)
            {
                if (InvokeRequired)
                {
                    if (reflshData == null)
                    {
                        reflshData = () =>
                        {
                            if (this.Visible)
                            {
                                btn_refresh_OnButtonClicked(btn_refresh, null);
                            }
                            else
                            {
                                m_FirstRefresh = true;
                                m_SelectBar = null;
                            }
                        };
                    }
                    Invoke(reflshData);
                }
                else
                {
                    if (this.Visible)
                    {
                        btn_refresh_OnButtonClicked(btn_refresh, null);
                    }
                    else
                    {
                        m_FirstRefresh = true;
                        m_SelectBar = null;
                    }
                }
            }
        }

        //删除音乐
        private void btn_uninstall_OnButtonClicked(object sender, EventArgs e)
        {
            // Selected row indices in the data source. Column 0 holds the track id and the last
            // column the device path.
            int[] value = this.hGrid1.DataSource.SelectedRows;

            if (value.Length <= 0)
                return;

            DialogResult result = UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "确认删除所选 " + value.Length + " 个音乐？",
                HorizontalAlignment.Left, "删除音乐提示", MessageBoxButtons.YesNo, "删除", "取消");
            if (result != DialogResult.Yes)
                return;
            List<DeleteMusicInfo> deleteInfo = new List<DeleteMusicInfo>();
            for(int i=0;i<value.Length;i++)
            {
                object idValue = hGrid1.DataSource[value[i]][0];
                object path = hGrid1.DataSource[value[i]][hGrid1.DataSource.ColumnCount - 1];
                // A row is kept if either value is present. A missing id becomes -1 and a missing
                // path an empty string. The id cast assumes the cell holds a boxed long, as
                // GetData stores it.
                if (idValue != null || path != null)
                {
                    DeleteMusicInfo info;
                    info.id = idValue == null ? -1 : (long)idValue;
                    info.path = path == null ? "" : path.ToString();
                    deleteInfo.Add(info);
                }
            }
            // Stored in m_ExportDataWorker so that Reset cancels it too. The progress bar starts
            // at 0 of the selected count.
            m_ExportDataWorker = new BackWorker(deleteInfo.ToArray(), new BackWorker.DoWorkHandler(DeleteMusicDo),
                new BackWorker.ProgressChangedHandler(DeleteMusicProgress), new BackWorker.RunWorkerCompletedEventHandler(DeleteMusicCompleted));
            m_ExportDataWorker.Start();
            this.uC_ProgressMsg.ShowMe(this);
            this.uC_ProgressMsg.SetProgressFractionAndNumber(0,0, 0, value.Length);
        }

        /// <summary>
        /// Checks for cancellation before each item and reports progress before deleting it. For
        /// three items it reports 0/3 as item 1, 1/3 as item 2, then 2/3 as item 3.
        /// </summary>
        private void DeleteMusicDo(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            BackWorkerArguments backargs = (BackWorkerArguments)e.Argument;
            DeleteMusicInfo[] deleteInfo = (DeleteMusicInfo[])backargs.Args;
            int count = 0;
            for (int i = 0; i < deleteInfo.Length; i++)
            {
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                ProgressInfo info;
                info.numerator = i;
                info.denominator = deleteInfo.Length;
                info.index = i + 1;
                info.num = deleteInfo.Length;
                backgroundWorker.ReportProgress(i, info);
                if(dataHelper.DeleteMusic(deleteInfo[i]))
                {
                    count++;
                }
            }
            // If DeleteMusic returned true for 3 of 5 items, this gives sucess 3, sun 5 and fail
            // 2.
            ResultData result;
            result.sucess = count;
            result.sun = deleteInfo.Length;
            result.fail = result.sun - count;
            e.Result = result;
        }

        private void DeleteMusicProgress(object sender, ProgressChangedEventArgs e)
        {
            ProgressInfo info = (ProgressInfo)e.UserState;
            this.uC_ProgressMsg.SetProgressFractionAndNumber(info.numerator, info.denominator, info.index, info.num);
        }

        /// <summary>
        /// The progress bar is hidden even when cancelled. If the header showed all-checked but no
        /// selection is left after the delete, the header icon is unticked.
        /// </summary>
        private void DeleteMusicCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.uC_ProgressMsg.HideMe();
            // A delete cancelled by a disconnect or reset has no result.
            if (e.Cancelled)
            {
                return;
            }
            if (m_AllChecked && hGrid1.SelectedRows.Count <= 0)
                hGrid1_OnSetSelectAllIcon(null, new SetCheckAllIconEventArgs(false));
            ResultData result = (ResultData)e.Result;
            // After a real run it reloads the list, provided refresh is enabled, so deleted rows
            // disappear, then shows the counts.
            if (result.sun > 0)
            {
                if (btn_refresh.Enabled == true)
                {
                    btn_refresh_OnButtonClicked(this.btn_refresh, null);
                }
                UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "删除：" + result.sun.ToString() + "个音乐，成功：" + result.sucess + "个音乐，失败：" + result.fail + "个音乐！",
                    HorizontalAlignment.Left, "删除音乐提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        //导出音乐
        private void btn_export_OnButtonClicked(object sender, EventArgs e)
        {
            int[] value = this.hGrid1.DataSource.SelectedRows;
            
            if (value.Length <= 0)
                return;

            if (fbdFile.ShowDialog() == DialogResult.OK)
            {
                List<MusicData> musicData = new List<MusicData>();
                for (int i = 0; i < value.Length; i++)
                {
                    // The path is in the last column and the raw byte size in the one before it.
                    // GetData fills these two columns past the visible headers. Rows without a
                    // path are skipped.
                    object ob = hGrid1.DataSource[value[i]][hGrid1.DataSource.ColumnCount - 1];
                    object size = hGrid1.DataSource[value[i]][hGrid1.DataSource.ColumnCount - 2];
                    if (ob != null)
                    {
                        MusicData data;
                        data.path = ob.ToString();
                        data.size = size == null ? 0 : (long)size;
                        musicData.Add(data);
                    }
                }
                WorkerData workerData;
                workerData.SavePath = fbdFile.SelectedPath;
                workerData.data = musicData.ToArray();
                m_ExportDataWorker = new BackWorker(workerData, new BackWorker.DoWorkHandler(ExportMusicDo),
                    new BackWorker.ProgressChangedHandler(ExportMusicProgress), new BackWorker.RunWorkerCompletedEventHandler(ExportMusicCompleted));
                m_ExportDataWorker.Start();
                this.uC_ProgressMsg.ShowMe(this);
                this.uC_ProgressMsg.SetProgressFractionAndNumber(0, 0, 0, value.Length);
            }
        }

        /// <summary>
        /// Reports only the item index here, with the fraction left at 0/0. The per-file fraction
        /// comes from the SetProgress callback that ExportMusic receives.
        /// </summary>
        private void ExportMusicDo(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            BackWorkerArguments backargs = (BackWorkerArguments)e.Argument;
            WorkerData hash = (WorkerData)backargs.Args;
            int count = 0;
            for (int i = 0; i < hash.data.Length; i++)
            {
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                ProgressInfo info;
                info.numerator = 0;
                info.denominator = 0;
                info.index = i+1;
                info.num = hash.data.Length;
                backgroundWorker.ReportProgress(i, info);
                if(dataHelper.ExportMusic(hash.data[i].path, hash.SavePath, hash.data[i].size, new SetProgress(SetProgress)))
                {
                    count++;
                }
            }
            ResultData result;
            result.sucess = count;
            result.sun = hash.data.Length;
            result.fail = result.sun - count;
            e.Result = result;
        }

        /// <summary>
        /// Passes whatever fraction and index ExportMusic supplies straight to the progress
        /// control.
        /// </summary>
        private void SetProgress(ProgressInfo info)
        {
            this.uC_ProgressMsg.SetProgressFractionAndNumber(info.numerator, info.denominator, info.index, info.num);
        }

        private void ExportMusicProgress(object sender, ProgressChangedEventArgs e)
        {
            ProgressInfo info = (ProgressInfo)e.UserState;
            this.uC_ProgressMsg.SetProgressFractionAndNumber(info.numerator, info.denominator, info.index, info.num);
        }

        /// <summary>
        /// Unlike delete, this does not reload the grid; it only reports the counts when something
        /// was attempted.
        /// </summary>
        private void ExportMusicCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.uC_ProgressMsg.HideMe();
            // An export cancelled by a disconnect or reset has no result.
            if (e.Cancelled)
            {
                return;
            }
            ResultData result = (ResultData)e.Result;
            if (result.sun > 0)
            {
                UC_MessageBox.MessageBoxEx.Show(this.ParentForm, new Size(200, 100), "导出：" + result.sun.ToString() + "个音乐，成功：" + result.sucess + "个音乐，失败：" + result.fail + "个音乐！",
                    HorizontalAlignment.Left, "导出音乐提示", MessageBoxButtons.OK, "确定", "");
            }
        }

        private void btn_refresh_OnButtonClicked(object sender, EventArgs e)
        {
            SetTheWorkDo();
        }

        /// <summary>
        /// Ignores senders that are not outlook bars, and repeat clicks on the bar already
        /// selected. Otherwise it records the selection, highlights the bar and reloads.
        /// </summary>
        private void uC_OutlookBar_whole_Click(object sender, EventArgs e)
        {
            UC_OutlookBar selBar = sender as UC_OutlookBar;
            if (selBar == null)
                return;
            if (selBar.Equals(m_SelectBar))
                return;
            m_SelectBar = selBar;
            SelectOutlookbar(sender);
            SetTheWorkDo();

        }

        /// <summary>
        /// Clears the grid and selection state and disables refresh until DisData runs, so another
        /// load can't start in the meantime. The spinner shows while the worker runs.
        /// </summary>
        private void SetTheWorkDo()
        {
            hGrid1.DataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length);
            SetCheckAllIconEventArgs e1 = new SetCheckAllIconEventArgs(false);
            hGrid1_OnSetSelectAllIcon(null, e1);
            this.btn_uninstall.Enabled = false;
            this.btn_export.Enabled = false;
            SetTheButtonEnable(false);
            m_GetDataWorker = new BackWorker(null, new BackWorker.DoWorkHandler(GetData), null, new BackWorker.RunWorkerCompletedEventHandler(DisData));
            m_GetDataWorker.Start();
            this.pb_waiting.Show();
        }

        /// <summary>
        /// If GetContactData returns null, the worker is marked cancelled and DisData leaves the
        /// empty grid in place.
        /// </summary>
        private void GetData(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            BackWorkerArguments backargs = (BackWorkerArguments)e.Argument;
            List<Music> list = null;
           
                list = dataHelper.GetContactData();
            if (list == null)
            {
                e.Cancel = true;
                return;
            }

            // Two more columns than headers: with 6 headers there are 8 columns, and indices 6 and
            // 7 hold the raw size and the path for delete and export.
            HGridDataSource dataSource = new HGridDataSource(hGrid1.HGColumnHeaders.Length + 2);
            foreach (Music music in list)
            {
                if (backgroundWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }

                // Blocks before each row while BackWorker's ManualReset handle is unsignalled, so
                // the row loop can be paused.
                backargs.ManualReset.WaitOne();

                Object[] values = new object[dataSource.ColumnCount];
                values[0] = music.id;
                values[1] = music.title;
                values[2] = dataHelper.toTime(music.duration);
                values[3] = music.artist;
                values[4] = music.album;
                values[5] = Utilitier.GetStorageSize(music.size);
                values[6] = music.size;
                values[7] = music.path;
                dataSource.AddRow(values);
            }
            e.Result = dataSource;
        }

        /// <summary>
        /// Shows the rows and puts the count into the bar caption only if the load was not
        /// cancelled. Refresh comes back only while connected, and the spinner is hidden in every
        /// case.
        /// </summary>
        private void DisData(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                hGrid1.DataSource = (HGridDataSource)e.Result;
                uC_OutlookBar_whole.Caption = uC_OutlookBar_whole.DefCaption.Replace("&", hGrid1.DataSource.RowCount.ToString());
            }

            if (m_Connect == true)
            {
                SetTheButtonEnable(true);
            }

            this.pb_waiting.Hide();
        }

        /// <summary>
        /// Only the refresh button is controlled here; add, delete and export are set elsewhere.
        /// </summary>
        private void SetTheButtonEnable(bool enabled)
        {
            this.btn_refresh.Enabled = enabled;
        }

        // 选择类型
        private void SelectOutlookbar(object sender)
        {
            UC_OutlookBar bar = (UC_OutlookBar)sender;
            foreach (Control cont in this.panel_mobile.Controls)
            {
                if (cont is UC_OutlookBar)
                {
                    UC_OutlookBar outL = (UC_OutlookBar)cont;
                    outL.Checked = false;
                }
            }
            bar.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. There is a left panel with connected and not-connected views, and a
        /// toolbar with add, export, delete, refresh and a spinner. The grid has six headers: a
        /// checkbox column whose icon toggles select-all, then name, length, artist, album and
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Content_Music));
            this.panel_outlook = new PanelEx();
            this.uC_ProgressMsg = new UC_ProgressMsg();
            this.panel_outlook_mobile = new PanelEx();
            this.panel_mobile = new PanelEx();
            this.uC_OutlookBar_whole = new UC_OutlookBar();
            this.panel1 = new PanelEx();
            this.panel6 = new PanelEx();
            this.panel5 = new PanelEx();
            this.panel_outlook_notconnected = new PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel3 = new PanelEx();
            this.panel_search = new PanelEx();
            this.opFiles = new System.Windows.Forms.OpenFileDialog();
            this.fbdFile = new System.Windows.Forms.FolderBrowserDialog();
            this.panel_toolbar = new PanelEx();
            this.btn_refresh = new UC_PictureButton();
            this.btn_uninstall = new UC_PictureButton();
            this.btn_export = new UC_PictureButton();
            this.pb_waiting = new System.Windows.Forms.PictureBox();
            this.panel4 = new PanelEx();
            this.btn_search = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btn_installNewApp = new UC_PictureButton();
            this.hGrid1 = new HGridBase();
            this.hColumnHeader1 = new HColumnHeader();
            this.hColumnHeader2 = new HColumnHeader();
            this.hColumnHeader3 = new HColumnHeader();
            this.hColumnHeader4 = new HColumnHeader();
            this.hColumnHeader5 = new HColumnHeader();
            this.hColumnHeader6 = new HColumnHeader();
            this.uC_DataViewManager_Music = new UC_DataViewManager_Music();
            this.panel_outlook.SuspendLayout();
            this.panel_outlook_mobile.SuspendLayout();
            this.panel_mobile.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_outlook_notconnected.SuspendLayout();
            this.panel_toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_outlook
            // 
            this.panel_outlook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(242)))), ((int)(((byte)(230)))));
            this.panel_outlook.Controls.Add(this.uC_ProgressMsg);
            this.panel_outlook.Controls.Add(this.panel_outlook_mobile);
            this.panel_outlook.Controls.Add(this.panel_outlook_notconnected);
            this.panel_outlook.Controls.Add(this.panel3);
            this.panel_outlook.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_outlook.Location = new System.Drawing.Point(0, 0);
            this.panel_outlook.Name = "panel_outlook";
            this.panel_outlook.Size = new System.Drawing.Size(164, 472);
            this.panel_outlook.TabIndex = 0;
            // 
            // uC_ProgressMsg
            // 
            this.uC_ProgressMsg.BackColor = System.Drawing.Color.Transparent;
            this.uC_ProgressMsg.Location = new System.Drawing.Point(-197, 282);
            this.uC_ProgressMsg.Margin = new System.Windows.Forms.Padding(0);
            this.uC_ProgressMsg.Name = "uC_ProgressMsg";
            this.uC_ProgressMsg.Size = new System.Drawing.Size(554, 24);
            this.uC_ProgressMsg.TabIndex = 8;
            this.uC_ProgressMsg.Visible = false;
            // 
            // panel_outlook_mobile
            // 
            this.panel_outlook_mobile.Controls.Add(this.panel_mobile);
            this.panel_outlook_mobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_outlook_mobile.Location = new System.Drawing.Point(0, 100);
            this.panel_outlook_mobile.Name = "panel_outlook_mobile";
            this.panel_outlook_mobile.Size = new System.Drawing.Size(155, 80);
            this.panel_outlook_mobile.TabIndex = 7;
            this.panel_outlook_mobile.Visible = false;
            // 
            // panel_mobile
            // 
            this.panel_mobile.Controls.Add(this.uC_OutlookBar_whole);
            this.panel_mobile.Controls.Add(this.panel1);
            this.panel_mobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_mobile.Location = new System.Drawing.Point(0, 0);
            this.panel_mobile.Margin = new System.Windows.Forms.Padding(0);
            this.panel_mobile.Name = "panel_mobile";
            this.panel_mobile.Size = new System.Drawing.Size(155, 80);
            this.panel_mobile.TabIndex = 8;
            // 
            // uC_OutlookBar_whole
            // 
            this.uC_OutlookBar_whole.BackColor = System.Drawing.Color.Transparent;
            this.uC_OutlookBar_whole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uC_OutlookBar_whole.Caption = "全部音乐";
            this.uC_OutlookBar_whole.Checked = false;
            this.uC_OutlookBar_whole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uC_OutlookBar_whole.DefCaption = "全部音乐(&)";
            this.uC_OutlookBar_whole.Dock = System.Windows.Forms.DockStyle.Top;
            this.uC_OutlookBar_whole.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uC_OutlookBar_whole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_whole.Location = new System.Drawing.Point(0, 50);
            this.uC_OutlookBar_whole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_OutlookBar_whole.Name = "uC_OutlookBar_whole";
            this.uC_OutlookBar_whole.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.uC_OutlookBar_whole.SelColor = System.Drawing.Color.White;
            this.uC_OutlookBar_whole.Size = new System.Drawing.Size(155, 30);
            this.uC_OutlookBar_whole.TabIndex = 5;
            this.uC_OutlookBar_whole.Click += new System.EventHandler(this.uC_OutlookBar_whole_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 50);
            this.panel1.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 15);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(155, 35);
            this.panel6.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(155, 15);
            this.panel5.TabIndex = 9;
            // 
            // panel_outlook_notconnected
            // 
            this.panel_outlook_notconnected.BackColor = System.Drawing.Color.Transparent;
            this.panel_outlook_notconnected.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_outlook_notconnected.Controls.Add(this.label8);
            this.panel_outlook_notconnected.Controls.Add(this.label9);
            this.panel_outlook_notconnected.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_outlook_notconnected.Location = new System.Drawing.Point(0, 0);
            this.panel_outlook_notconnected.Name = "panel_outlook_notconnected";
            this.panel_outlook_notconnected.Size = new System.Drawing.Size(155, 100);
            this.panel_outlook_notconnected.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(124)))));
            this.label8.Location = new System.Drawing.Point(10, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 34);
            this.label8.TabIndex = 8;
            this.label8.Text = "连接设备后，下载内容可\r\n以自动传输到设备中";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(10, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 17);
            this.label9.TabIndex = 7;
            this.label9.Text = "尚未连接移动设备";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(223)))), ((int)(((byte)(196)))));
            this.panel3.BackgroundImage = Properties.Resources.line;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(155, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(9, 472);
            this.panel3.TabIndex = 5;
            // 
            // panel_search
            // 
            this.panel_search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(194)))));
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Location = new System.Drawing.Point(164, 32);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(742, 19);
            this.panel_search.TabIndex = 2;
            this.panel_search.Visible = false;
            // 
            // opFiles
            // 
            this.opFiles.DefaultExt = "mp3";
            this.opFiles.FileName = "音乐";
            this.opFiles.Filter = "音乐文件|*.mp3;*.wma;*.wav";
            this.opFiles.Multiselect = true;
            // 
            // panel_toolbar
            // 
            this.panel_toolbar.BackgroundImage = Properties.Resources.bk_content_toolbar;
            this.panel_toolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_toolbar.Controls.Add(this.btn_refresh);
            this.panel_toolbar.Controls.Add(this.btn_uninstall);
            this.panel_toolbar.Controls.Add(this.btn_export);
            this.panel_toolbar.Controls.Add(this.pb_waiting);
            this.panel_toolbar.Controls.Add(this.panel4);
            this.panel_toolbar.Controls.Add(this.btn_installNewApp);
            this.panel_toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_toolbar.Location = new System.Drawing.Point(164, 0);
            this.panel_toolbar.Name = "panel_toolbar";
            this.panel_toolbar.Size = new System.Drawing.Size(742, 32);
            this.panel_toolbar.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.btn_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_refresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_refresh.Enabled = false;
            this.btn_refresh.ImDisabled = Properties.Resources.refishoff;
            this.btn_refresh.ImDown = Properties.Resources.refishon;
            this.btn_refresh.ImEnabled = Properties.Resources.refishon;
            this.btn_refresh.ImHover = Properties.Resources.refishclick;
            this.btn_refresh.Location = new System.Drawing.Point(194, 0);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(35, 32);
            this.btn_refresh.TabIndex = 13;
            this.btn_refresh.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_refresh_OnButtonClicked);
            // 
            // btn_uninstall
            // 
            this.btn_uninstall.BackColor = System.Drawing.Color.Transparent;
            this.btn_uninstall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_uninstall.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_uninstall.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_uninstall.Enabled = false;
            this.btn_uninstall.ImDisabled = Properties.Resources.deleteoff;
            this.btn_uninstall.ImDown = Properties.Resources.deleteon;
            this.btn_uninstall.ImEnabled = Properties.Resources.deleteon;
            this.btn_uninstall.ImHover = Properties.Resources.deleteclick;
            this.btn_uninstall.Location = new System.Drawing.Point(150, 0);
            this.btn_uninstall.Name = "btn_uninstall";
            this.btn_uninstall.Size = new System.Drawing.Size(44, 32);
            this.btn_uninstall.TabIndex = 11;
            this.btn_uninstall.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_uninstall_OnButtonClicked);
            // 
            // btn_export
            // 
            this.btn_export.BackColor = System.Drawing.Color.Transparent;
            this.btn_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_export.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_export.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_export.Enabled = false;
            this.btn_export.ImDisabled = Properties.Resources.exportoff;
            this.btn_export.ImDown = Properties.Resources.exporton;
            this.btn_export.ImEnabled = Properties.Resources.exporton;
            this.btn_export.ImHover = Properties.Resources.exportclick;
            this.btn_export.Location = new System.Drawing.Point(106, 0);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(44, 32);
            this.btn_export.TabIndex = 16;
            this.btn_export.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_export_OnButtonClicked);
            // 
            // pb_waiting
            // 
            this.pb_waiting.BackColor = System.Drawing.Color.Transparent;
            this.pb_waiting.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_waiting.Image = Properties.Resources.loadingrun;
            this.pb_waiting.Location = new System.Drawing.Point(486, 0);
            this.pb_waiting.Name = "pb_waiting";
            this.pb_waiting.Size = new System.Drawing.Size(35, 32);
            this.pb_waiting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_waiting.TabIndex = 0;
            this.pb_waiting.TabStop = false;
            this.pb_waiting.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btn_search);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(521, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(221, 32);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // btn_search
            // 
            this.btn_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_search.Image = Properties.Resources.btn_content_toolbar_search_off;
            this.btn_search.Location = new System.Drawing.Point(174, 3);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(40, 24);
            this.btn_search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_search.TabIndex = 2;
            this.btn_search.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.bk_content_toolbar_search;
            this.pictureBox2.Location = new System.Drawing.Point(8, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(160, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // btn_installNewApp
            // 
            this.btn_installNewApp.BackColor = System.Drawing.Color.Transparent;
            this.btn_installNewApp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_installNewApp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_installNewApp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_installNewApp.Enabled = false;
            this.btn_installNewApp.ImDisabled = Properties.Resources.addmusicoff;
            this.btn_installNewApp.ImDown = Properties.Resources.addmusicon;
            this.btn_installNewApp.ImEnabled = Properties.Resources.addmusicon;
            this.btn_installNewApp.ImHover = Properties.Resources.addmusicclick;
            this.btn_installNewApp.Location = new System.Drawing.Point(0, 0);
            this.btn_installNewApp.Name = "btn_installNewApp";
            this.btn_installNewApp.Size = new System.Drawing.Size(106, 32);
            this.btn_installNewApp.TabIndex = 12;
            this.btn_installNewApp.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.btn_installNewApp_OnButtonClicked);
            // 
            // hGrid1
            // 
            this.hGrid1.BackColor = System.Drawing.Color.White;
            this.hGrid1.DataSource = null;
            this.hGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hGrid1.HGAutoSizeColumnIndex = -1;
            this.hGrid1.HGColumnHeaderBackgroundImage = Properties.Resources.bk_content_grid_title;
            this.hGrid1.HGColumnHeaderBackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.hGrid1.HGColumnHeaderHeight = 24;
            this.hGrid1.HGColumnHeaders = new HColumnHeader[] {
                this.hColumnHeader1,
                this.hColumnHeader2,
                this.hColumnHeader3,
                this.hColumnHeader4,
                this.hColumnHeader5,
                this.hColumnHeader6};
            this.hGrid1.HGEmptyMessage = "";
            this.hGrid1.HGInPagingMode = false;
            this.hGrid1.HGIsRealtimeResizingColumn = false;
            this.hGrid1.HGIsRealtimeResizingRow = true;
            this.hGrid1.HGRowHeaderVisible = false;
            this.hGrid1.HGRowHeaderWidth = 64;
            this.hGrid1.HGSplitterLine = System.Drawing.Color.DarkGray;
            this.hGrid1.HHDataViewManager = this.uC_DataViewManager_Music;
            this.hGrid1.Location = new System.Drawing.Point(164, 51);
            this.hGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.hGrid1.Name = "hGrid1";
            this.hGrid1.RowsPerPage = 0;
            this.hGrid1.Size = new System.Drawing.Size(742, 421);
            this.hGrid1.TabIndex = 0;
            this.hGrid1.OnRowSelected += new System.EventHandler<HGridCellEventArgs>(this.SetButtonsEnable);
            this.hGrid1.OnRowUnSelected += new System.EventHandler<HGridCellEventArgs>(this.SetButtonsEnable);
            this.hGrid1.OnSetSelectAllIcon += new System.EventHandler<SetCheckAllIconEventArgs>(this.hGrid1_OnSetSelectAllIcon);
            this.hGrid1.OnRowDeleted += new System.EventHandler<System.EventArgs>(this.hGrid1_OnRowDeleted);
            // 
            // hColumnHeader1
            // 
            this.hColumnHeader1.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader1.BackgroundImage")));
            this.hColumnHeader1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader1.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader1.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader1.CHBackgroundImage")));
            this.hColumnHeader1.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader1.CHColumnName = "HColumnHeader";
            this.hColumnHeader1.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader1.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader1.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader1.CHHGrid = this.hGrid1;
            this.hColumnHeader1.CHIcon = Properties.Resources.checkbox_on;
            this.hColumnHeader1.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader1.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader1.CHIconVisible = true;
            this.hColumnHeader1.CHIconWidth = 32;
            this.hColumnHeader1.CHIsFixed = true;
            this.hColumnHeader1.CHMouseDownImage = null;
            this.hColumnHeader1.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader1.CHMouseHoverImage")));
            this.hColumnHeader1.CHSortable = false;
            this.hColumnHeader1.CHSortAscendingImage = null;
            this.hColumnHeader1.CHSortDescendingImage = null;
            this.hColumnHeader1.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader1.CHSplitterImage = null;
            this.hColumnHeader1.CHSplitterWidth = 1;
            this.hColumnHeader1.CHText = "";
            this.hColumnHeader1.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader1.CHTooltipEnabled = false;
            this.hColumnHeader1.CHUserControlImage = null;
            this.hColumnHeader1.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader1.CHUserControlTooltipText = "";
            this.hColumnHeader1.CHUserControlVisible = false;
            this.hColumnHeader1.CHUserControlWidth = 24;
            this.hColumnHeader1.ColumnIndex = 0;
            this.hColumnHeader1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader1.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader1.Location = new System.Drawing.Point(0, 0);
            this.hColumnHeader1.Name = "hColumnHeader1";
            this.hColumnHeader1.Size = new System.Drawing.Size(32, 24);
            this.hColumnHeader1.TabIndex = 0;
            this.hColumnHeader1.IconClicked += new System.EventHandler<System.EventArgs>(this.hColumnHeader1_IconClicked);
            // 
            // hColumnHeader2
            // 
            this.hColumnHeader2.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader2.BackgroundImage")));
            this.hColumnHeader2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader2.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader2.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader2.CHBackgroundImage")));
            this.hColumnHeader2.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader2.CHColumnName = "HColumnHeader";
            this.hColumnHeader2.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader2.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader2.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader2.CHHGrid = this.hGrid1;
            this.hColumnHeader2.CHIcon = null;
            this.hColumnHeader2.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader2.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader2.CHIconVisible = false;
            this.hColumnHeader2.CHIconWidth = 24;
            this.hColumnHeader2.CHIsFixed = false;
            this.hColumnHeader2.CHMouseDownImage = null;
            this.hColumnHeader2.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader2.CHMouseHoverImage")));
            this.hColumnHeader2.CHSortable = false;
            this.hColumnHeader2.CHSortAscendingImage = null;
            this.hColumnHeader2.CHSortDescendingImage = null;
            this.hColumnHeader2.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader2.CHSplitterImage = Properties.Resources.bk_splitter;
            this.hColumnHeader2.CHSplitterWidth = 1;
            this.hColumnHeader2.CHText = "名称";
            this.hColumnHeader2.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader2.CHTooltipEnabled = false;
            this.hColumnHeader2.CHUserControlImage = null;
            this.hColumnHeader2.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader2.CHUserControlTooltipText = "";
            this.hColumnHeader2.CHUserControlVisible = false;
            this.hColumnHeader2.CHUserControlWidth = 24;
            this.hColumnHeader2.ColumnIndex = 1;
            this.hColumnHeader2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader2.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader2.Location = new System.Drawing.Point(32, 0);
            this.hColumnHeader2.Name = "hColumnHeader2";
            this.hColumnHeader2.Size = new System.Drawing.Size(225, 24);
            this.hColumnHeader2.TabIndex = 1;
            // 
            // hColumnHeader3
            // 
            this.hColumnHeader3.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader3.BackgroundImage")));
            this.hColumnHeader3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader3.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader3.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader3.CHBackgroundImage")));
            this.hColumnHeader3.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader3.CHColumnName = "HColumnHeader";
            this.hColumnHeader3.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader3.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader3.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader3.CHHGrid = this.hGrid1;
            this.hColumnHeader3.CHIcon = null;
            this.hColumnHeader3.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader3.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader3.CHIconVisible = false;
            this.hColumnHeader3.CHIconWidth = 24;
            this.hColumnHeader3.CHIsFixed = false;
            this.hColumnHeader3.CHMouseDownImage = null;
            this.hColumnHeader3.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader3.CHMouseHoverImage")));
            this.hColumnHeader3.CHSortable = false;
            this.hColumnHeader3.CHSortAscendingImage = null;
            this.hColumnHeader3.CHSortDescendingImage = null;
            this.hColumnHeader3.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader3.CHSplitterImage = Properties.Resources.bk_splitter;
            this.hColumnHeader3.CHSplitterWidth = 1;
            this.hColumnHeader3.CHText = "长度";
            this.hColumnHeader3.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader3.CHTooltipEnabled = false;
            this.hColumnHeader3.CHUserControlImage = null;
            this.hColumnHeader3.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader3.CHUserControlTooltipText = "";
            this.hColumnHeader3.CHUserControlVisible = false;
            this.hColumnHeader3.CHUserControlWidth = 24;
            this.hColumnHeader3.ColumnIndex = 2;
            this.hColumnHeader3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader3.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader3.Location = new System.Drawing.Point(257, 0);
            this.hColumnHeader3.Name = "hColumnHeader3";
            this.hColumnHeader3.Size = new System.Drawing.Size(98, 24);
            this.hColumnHeader3.TabIndex = 2;
            // 
            // hColumnHeader4
            // 
            this.hColumnHeader4.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader4.BackgroundImage")));
            this.hColumnHeader4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader4.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader4.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader4.CHBackgroundImage")));
            this.hColumnHeader4.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader4.CHColumnName = "HColumnHeader";
            this.hColumnHeader4.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader4.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader4.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader4.CHHGrid = this.hGrid1;
            this.hColumnHeader4.CHIcon = null;
            this.hColumnHeader4.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader4.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader4.CHIconVisible = false;
            this.hColumnHeader4.CHIconWidth = 24;
            this.hColumnHeader4.CHIsFixed = false;
            this.hColumnHeader4.CHMouseDownImage = null;
            this.hColumnHeader4.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader4.CHMouseHoverImage")));
            this.hColumnHeader4.CHSortable = false;
            this.hColumnHeader4.CHSortAscendingImage = null;
            this.hColumnHeader4.CHSortDescendingImage = null;
            this.hColumnHeader4.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader4.CHSplitterImage = Properties.Resources.bk_splitter;
            this.hColumnHeader4.CHSplitterWidth = 1;
            this.hColumnHeader4.CHText = "歌手";
            this.hColumnHeader4.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader4.CHTooltipEnabled = false;
            this.hColumnHeader4.CHUserControlImage = null;
            this.hColumnHeader4.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader4.CHUserControlTooltipText = "";
            this.hColumnHeader4.CHUserControlVisible = false;
            this.hColumnHeader4.CHUserControlWidth = 24;
            this.hColumnHeader4.ColumnIndex = 3;
            this.hColumnHeader4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader4.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader4.Location = new System.Drawing.Point(355, 0);
            this.hColumnHeader4.Name = "hColumnHeader4";
            this.hColumnHeader4.Size = new System.Drawing.Size(94, 24);
            this.hColumnHeader4.TabIndex = 3;
            // 
            // hColumnHeader5
            // 
            this.hColumnHeader5.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader5.BackgroundImage")));
            this.hColumnHeader5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader5.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader5.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader5.CHBackgroundImage")));
            this.hColumnHeader5.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader5.CHColumnName = "HColumnHeader";
            this.hColumnHeader5.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader5.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader5.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader5.CHHGrid = this.hGrid1;
            this.hColumnHeader5.CHIcon = null;
            this.hColumnHeader5.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader5.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader5.CHIconVisible = false;
            this.hColumnHeader5.CHIconWidth = 24;
            this.hColumnHeader5.CHIsFixed = false;
            this.hColumnHeader5.CHMouseDownImage = null;
            this.hColumnHeader5.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader5.CHMouseHoverImage")));
            this.hColumnHeader5.CHSortable = false;
            this.hColumnHeader5.CHSortAscendingImage = null;
            this.hColumnHeader5.CHSortDescendingImage = null;
            this.hColumnHeader5.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader5.CHSplitterImage = Properties.Resources.bk_splitter;
            this.hColumnHeader5.CHSplitterWidth = 1;
            this.hColumnHeader5.CHText = "专辑";
            this.hColumnHeader5.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader5.CHTooltipEnabled = false;
            this.hColumnHeader5.CHUserControlImage = null;
            this.hColumnHeader5.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader5.CHUserControlTooltipText = "";
            this.hColumnHeader5.CHUserControlVisible = false;
            this.hColumnHeader5.CHUserControlWidth = 24;
            this.hColumnHeader5.ColumnIndex = 4;
            this.hColumnHeader5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader5.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader5.Location = new System.Drawing.Point(449, 0);
            this.hColumnHeader5.Name = "hColumnHeader5";
            this.hColumnHeader5.Size = new System.Drawing.Size(169, 24);
            this.hColumnHeader5.TabIndex = 4;
            // 
            // hColumnHeader6
            // 
            this.hColumnHeader6.BackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader6.BackgroundImage")));
            this.hColumnHeader6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader6.CHBackColor = System.Drawing.Color.Transparent;
            this.hColumnHeader6.CHBackgroundImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader6.CHBackgroundImage")));
            this.hColumnHeader6.CHBackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hColumnHeader6.CHColumnName = "HColumnHeader";
            this.hColumnHeader6.CHCursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader6.CHFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.hColumnHeader6.CHFontColor = System.Drawing.Color.Black;
            this.hColumnHeader6.CHHGrid = this.hGrid1;
            this.hColumnHeader6.CHIcon = null;
            this.hColumnHeader6.CHIconCursor = System.Windows.Forms.Cursors.Default;
            this.hColumnHeader6.CHIconSizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.hColumnHeader6.CHIconVisible = false;
            this.hColumnHeader6.CHIconWidth = 24;
            this.hColumnHeader6.CHIsFixed = false;
            this.hColumnHeader6.CHMouseDownImage = null;
            this.hColumnHeader6.CHMouseHoverImage = ((System.Drawing.Image)(resources.GetObject("hColumnHeader6.CHMouseHoverImage")));
            this.hColumnHeader6.CHSortable = false;
            this.hColumnHeader6.CHSortAscendingImage = null;
            this.hColumnHeader6.CHSortDescendingImage = null;
            this.hColumnHeader6.CHSplitterColor = System.Drawing.Color.Empty;
            this.hColumnHeader6.CHSplitterImage = Properties.Resources.bk_splitter;
            this.hColumnHeader6.CHSplitterWidth = 1;
            this.hColumnHeader6.CHText = "大小";
            this.hColumnHeader6.CHTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hColumnHeader6.CHTooltipEnabled = false;
            this.hColumnHeader6.CHUserControlImage = null;
            this.hColumnHeader6.CHUserControlImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.hColumnHeader6.CHUserControlTooltipText = "";
            this.hColumnHeader6.CHUserControlVisible = false;
            this.hColumnHeader6.CHUserControlWidth = 24;
            this.hColumnHeader6.ColumnIndex = 5;
            this.hColumnHeader6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hColumnHeader6.Dock = System.Windows.Forms.DockStyle.Left;
            this.hColumnHeader6.Location = new System.Drawing.Point(618, 0);
            this.hColumnHeader6.Name = "hColumnHeader6";
            this.hColumnHeader6.Size = new System.Drawing.Size(103, 24);
            this.hColumnHeader6.TabIndex = 5;
            // 
            // uC_DataViewManager_Music
            // 
            this.uC_DataViewManager_Music.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.uC_DataViewManager_Music.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uC_DataViewManager_Music.ParentHGrid = this.hGrid1;
            // 
            // UC_Content_Music
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.hGrid1);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.panel_toolbar);
            this.Controls.Add(this.panel_outlook);
            this.MenuName = EnumMenuName.Music;
            this.Name = "UC_Content_Music";
            this.Size = new System.Drawing.Size(906, 472);
            this.panel_outlook.ResumeLayout(false);
            this.panel_outlook_mobile.ResumeLayout(false);
            this.panel_mobile.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_outlook_notconnected.ResumeLayout(false);
            this.panel_outlook_notconnected.PerformLayout();
            this.panel_toolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_waiting)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
