using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.prinenor.WinForms.UserControls;
using Communication;
using TianyiBLL;
using UserControls.UC_MessageBox;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 手机上一类文件（图片、视频、电子书）的页面：刷新、从电脑添加（经传输任务上传）、导出到电脑。
    /// 子类给出文件种类和列表的显示。
    /// </summary>
    public class UC_Content_PhoneFiles : UCMainContentPanel
    {
        protected FlowLayoutPanel panel_Toolbar;
        protected Label lb_Count;
        private readonly string m_Kind;
        private readonly string m_Filter;
        private bool m_Connected;
        /// <summary>
        /// Starts true, so the first JumpDo after construction reloads, and Connect sets it again
        /// for each new connection.
        /// </summary>
        private bool m_Refresh = true;
        /// <summary>
        /// A Reload that arrives while a load is running is dropped, not queued.
        /// </summary>
        private bool m_Loading;

        /// <summary>
        /// The kind is sent to GetFileList, and the filter goes to the add dialog. Subclasses bring
        /// their Fill control to the front, so it takes the space left under this top toolbar.
        /// </summary>
        protected UC_Content_PhoneFiles(string kind, string filter)
        {
            m_Kind = kind;
            m_Filter = filter;
            panel_Toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8, 6, 8, 6), BackColor = Color.Transparent };
            AddButton("刷新", (s, e) => Reload());
            AddButton("添加", (s, e) => AddFiles());
            AddButton("导出", (s, e) => ExportFiles());
            lb_Count = new Label { AutoSize = true, Margin = new Padding(12, 8, 0, 0), BackColor = Color.Transparent };
            panel_Toolbar.Controls.Add(lb_Count);
            Controls.Add(panel_Toolbar);
            BackColor = Color.White;
        }

        private void AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            panel_Toolbar.Controls.Add(button);
        }

        public override void Connect()
        {
            base.Connect();
            m_Connected = true;
            // Connect only marks the list as stale. The read happens on the next JumpDo.
            m_Refresh = true;
        }

        public override void Disconnect()
        {
            base.Disconnect();
            m_Connected = false;
            // Showing an empty list resets the count to 0 and also runs the subclass ShowFiles,
            // which clears the grid or photo view.
            ShowFiles(new List<PhoneFile>());
        }

        /// <summary>
        /// 切换到本页时，连接后第一次进入才读列表
        /// </summary>
        public override void JumpDo()
        {
            base.JumpDo();
            if (m_Connected && m_Refresh)
            {
                Reload();
            }
        }

        /// <summary>
        /// 上传完成后（线程池线程）刷新
        /// </summary>
        protected void RefreshFromTask()
        {
            // Set even when the page is hidden, so the next JumpDo reloads. BeginInvoke needs the
            // control's handle to exist.
            m_Refresh = true;
            BeginInvoke(new MethodInvoker(() => { if (Visible && m_Connected) Reload(); }));
        }

        protected void Reload()
        {
            if (!m_Connected || m_Loading)
            {
                return;
            }
            // Cleared when a load starts. An upload that finishes during the load sets it again,
            // so the next JumpDo reads once more.
            m_Refresh = false;
            m_Loading = true;
            BackWorker loadWorker = new BackWorker(null, (s, e) =>
            {
                string info;
                // The pipe to the device is opened before every list read.
                BLLAdb.GetInstance().OpenPipe(CurrentDeviceDetailInfo.DeviceNumber, "10328", "5021", out info);
                e.Result = CurrentDeviceDetailInfo.ShortConect.GetFileList(m_Kind);
            }, null, (s, e) =>
            {
                // Reset on every completion, cancelled or not, so a later Reload can start. If the
                // device disconnected meanwhile, the result is dropped and the page stays empty.
                m_Loading = false;
                if (!e.Cancelled && m_Connected)
                {
                    // Any result that is not a list shows as an empty list.
                    ShowFiles((e.Result as List<PhoneFile>) ?? new List<PhoneFile>());
                }
            });
            loadWorker.Start();
        }

        /// <summary>
        /// 显示列表（子类实现）
        /// </summary>
        protected virtual void ShowFiles(List<PhoneFile> files)
        {
            // For example, three files give "共 3 个", and an empty list gives 0.
            lb_Count.Text = string.Format("共 {0} 个", files.Count);
        }

        /// <summary>
        /// 选中的文件（子类实现）
        /// </summary>
        protected virtual List<PhoneFile> SelectedFiles()
        {
            // With this base version, export always stops at the "select first" prompt.
            return new List<PhoneFile>();
        }

        protected virtual void AddFiles()
        {
            if (!m_Connected)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = m_Filter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Each chosen path becomes its own transfer task. The parent form must be
                // Frm_Main.
                foreach (string path in dialog.FileNames)
                {
                    (ParentForm as Frm_Main).AddTask(path);
                }
            }
        }

        private void ExportFiles()
        {
            List<PhoneFile> files = SelectedFiles();
            // With an empty selection, no folder dialog is opened.
            if (files.Count == 0)
            {
                MessageBoxEx.Show(ParentForm, new Size(200, 100), "请先选择要导出的文件。", HorizontalAlignment.Left, "导出提示", MessageBoxButtons.OK, "确定", "");
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string dir = dialog.SelectedPath;
                BackWorker worker = new BackWorker(null, (s, e) =>
                {
                    // Exports go through a Clone of ShortConect, not ShortConect itself.
                    SortConnectPhone connect = CurrentDeviceDetailInfo.ShortConect.Clone();
                    int failed = 0;
                    foreach (PhoneFile file in files)
                    {
                        string error = "";
                        // Each file keeps its phone name in the chosen folder. A failure only
                        // raises the count, and the loop goes on with the next file.
                        if (!connect.ExportFile(0, file.name, file.path, dir, ref error))
                        {
                            failed++;
                        }
                    }
                    e.Result = failed;
                }, null, (s, e) =>
                {
                    // For example, if 2 of 5 files fail, the message reports 2 failures, not 3
                    // successes.
                    int failed = (int)e.Result;
                    MessageBoxEx.Show(ParentForm, new Size(240, 100), failed == 0 ? string.Format("已导出 {0} 个文件。", files.Count)
                        : string.Format("{0} 个文件导出失败。", failed), HorizontalAlignment.Left, "导出提示", MessageBoxButtons.OK, "确定", "");
                });
                worker.Start();
            }
        }
    }

    /// <summary>
    /// 表格显示的文件页（视频、电子书）：第 0 列为勾选框，最后一列之后的数据为手机上的路径
    /// </summary>
    public class UC_Content_GridFiles : UC_Content_PhoneFiles
    {
        protected HGridBase hGrid;
        /// <summary>
        /// This keeps the row order of the grid, so the indices in SelectedRows map straight into
        /// it.
        /// </summary>
        private List<PhoneFile> m_Files = new List<PhoneFile>();

        /// <summary>
        /// Each title becomes one column. Column 0 is fixed, 32 wide, with the checkbox icon. The
        /// others are 200 wide.
        /// </summary>
        protected UC_Content_GridFiles(string kind, string filter, HDataViewManager manager, params string[] titles) : base(kind, filter)
        {
            // set up as the music page's grid
            hGrid = new HGridBase { Dock = DockStyle.Fill, BackColor = Color.White, HGColumnHeaderHeight = 24, HGRowHeaderVisible = false, RowsPerPage = 0, HGEmptyMessage = "" };
            List<HColumnHeader> headers = new List<HColumnHeader>();
            for (int i = 0; i < titles.Length; i++)
            {
                headers.Add(new HColumnHeader
                {
                    ColumnIndex = i,
                    CHText = titles[i],
                    CHColumnName = "HColumnHeader",
                    CHIsFixed = i == 0,
                    CHIconVisible = i == 0,
                    CHIcon = i == 0 ? Properties.Resources.checkbox_on : null,
                    Width = i == 0 ? 32 : 200,
                    Height = 24
                });
            }
            // Passes true while any row is unselected, and false once every row is selected.
            headers[0].IconClicked += (s, e) => hGrid.SelectAllRowsInView(hGrid.SelectedRows.Count < hGrid.RowCount);
            hGrid.HGColumnHeaders = headers.ToArray();
            hGrid.HHDataViewManager = manager;
            Controls.Add(hGrid);
            hGrid.BringToFront();
        }

        /// <summary>
        /// 一行的数据（子类实现）
        /// </summary>
        protected virtual object[] Row(PhoneFile file)
        {
            // The number of values must match the number of column titles the subclass passes.
            return new object[] { false, file.name };
        }

        protected override void ShowFiles(List<PhoneFile> files)
        {
            base.ShowFiles(files);
            // The list is replaced before the rows are built, so the selection indices refer to
            // this list.
            m_Files = files;
            // The source width comes from the header count, so every Row array needs that many
            // cells.
            HGridDataSource source = new HGridDataSource(hGrid.HGColumnHeaders.Length);
            foreach (PhoneFile file in files)
            {
                source.AddRow(Row(file));
            }
            hGrid.DataSource = source;
        }

        protected override List<PhoneFile> SelectedFiles()
        {
            List<PhoneFile> selected = new List<PhoneFile>();
            foreach (int row in hGrid.SelectedRows)
            {
                // A selected row index past the end of the list is skipped.
                if (row < m_Files.Count)
                {
                    selected.Add(m_Files[row]);
                }
            }
            return selected;
        }
    }

    /// <summary>
    /// 视频页
    /// </summary>
    public class UC_Content_Video : UC_Content_GridFiles
    {
        /// <summary>
        /// Four titles, the first two empty, give four columns for the four values from Row.
        /// </summary>
        public UC_Content_Video()
            : base("video", "视频|*.mp4;*.3gp;*.rm;*.rmvb;*.wmv;*.mpeg;*.avi", new Content_App.UC_DataViewManager_Video(), "", "", "名称", "大小")
        {
        }

        protected override object[] Row(PhoneFile file)
        {
            return new object[] { false, 3, file.name, Common.Utilitier.GetStorageSize(file.size) };
        }

        /// <summary>
        /// 添加视频：在本页上打开添加视频的对话框，确定后上传
        /// </summary>
        protected override void AddFiles()
        {
            // A half-transparent gray layer (alpha 128) holds the dialog. Closing the dialog
            // removes and disposes the layer.
            Panel model = new Panel { BackColor = Color.FromArgb(128, Color.Gray) };
            AddVideoPanle dialog = new AddVideoPanle();
            dialog.CloseVideoPanle += (s, e) =>
            {
                Controls.Remove(model);
                model.Dispose();
            };
            model.Controls.Add(dialog);
            dialog.ShowMe(this, model);
        }

        /// <summary>
        /// 视频上传完成（线程池线程）
        /// </summary>
        public void AddSucessVideoRefash()
        {
            RefreshFromTask();
        }
    }

    /// <summary>
    /// 电子书页
    /// </summary>
    public class UC_Content_Book : UC_Content_GridFiles
    {
        /// <summary>
        /// Three titles give three columns for the three values from Row.
        /// </summary>
        public UC_Content_Book()
            : base("book", "电子书|*.txt;*.umd;*.jar", new Content_App.UC_DataViewManager_Book(), "", "名称", "大小")
        {
        }

        protected override object[] Row(PhoneFile file)
        {
            return new object[] { false, file.name, Common.Utilitier.GetStorageSize(file.size) };
        }

        /// <summary>
        /// 电子书上传完成（线程池线程）
        /// </summary>
        public void AddSucessBookRefash()
        {
            RefreshFromTask();
        }
    }

    /// <summary>
    /// 图片页：按文件夹分组的缩略图
    /// </summary>
    public class UC_Content_Photo : UC_Content_PhoneFiles
    {
        private UC_PhotoViewContainer uC_PhotoViewContainer;
        /// <summary>
        /// Keyed by phone path. A repeated path keeps the last file. Every selected panel Id must
        /// be a key here.
        /// </summary>
        private Dictionary<string, PhoneFile> m_Files = new Dictionary<string, PhoneFile>();
        private BackWorker m_ThumbWorker;

        public UC_Content_Photo() : base("photo", "图片|*.jpg;*.jpeg;*.png;*.bmp")
        {
            uC_PhotoViewContainer = new UC_PhotoViewContainer { Dock = DockStyle.Fill };
            Controls.Add(uC_PhotoViewContainer);
            uC_PhotoViewContainer.BringToFront();
        }

        protected override void ShowFiles(List<PhoneFile> files)
        {
            base.ShowFiles(files);
            if (m_ThumbWorker != null)
            {
                // Cancel only asks the worker to stop. It checks once per file, so an export
                // already running still finishes.
                m_ThumbWorker.Cancel();
            }
            uC_PhotoViewContainer.Reset();
            m_Files.Clear();
            Dictionary<string, List<pictureItemInfo>> groups = new Dictionary<string, List<pictureItemInfo>>();
            foreach (PhoneFile file in files)
            {
                // The folder is the path up to the last '/': "/sdcard/DCIM/a.jpg" gives
                // "/sdcard/DCIM". A path with no '/' gives "".
                string folder = file.path.Substring(0, Math.Max(0, file.path.LastIndexOf('/')));
                if (!groups.ContainsKey(folder))
                {
                    groups.Add(folder, new List<pictureItemInfo>());
                }
                groups[folder].Add(new pictureItemInfo { path = file.path, name = file.name });
                m_Files[file.path] = file;
            }
            uC_PhotoViewContainer.AddPhotos(groups);
            // 缩略图：逐个导出到临时文件夹后显示
            string temp = Path.Combine(Path.GetTempPath(), "BririLinPhoto");
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(temp);
            m_ThumbWorker = new BackWorker(null, (s, e) =>
            {
                SortConnectPhone connect = CurrentDeviceDetailInfo.ShortConect.Clone();
                foreach (PhoneFile file in files)
                {
                    if (((BackgroundWorker)s).CancellationPending)
                    {
                        return;
                    }
                    string error = "";
                    // The local name is the absolute path hash plus the file's extension, for
                    // example 12345.jpg. The same path always maps to the same name in this
                    // process, so a later run overwrites the earlier file.
                    string name = Math.Abs(file.path.GetHashCode()) + Path.GetExtension(file.name);
                    if (connect.ExportFile(0, name, file.path, temp, ref error))
                    {
                        ((BackgroundWorker)s).ReportProgress(0, new object[] { file.path, Path.Combine(temp, name) });
                    }
                }
            }, (s, e) =>
            {
                object[] loaded = (object[])e.UserState;
                // Image.FromFile keeps the file locked, so the picture is copied into a new Bitmap
                // and the original is disposed.
                using (Image image = Image.FromFile((string)loaded[1]))
                {
                    uC_PhotoViewContainer.SetPhotoImage((string)loaded[0], new Bitmap(image));
                }
            }, null);
            m_ThumbWorker.Start();
        }

        protected override List<PhoneFile> SelectedFiles()
        {
            List<PhoneFile> selected = new List<PhoneFile>();
            foreach (UC_PhotoPanel panel in uC_PhotoViewContainer.SelectedPhotos)
            {
                // Throws if a panel Id is not in m_Files.
                selected.Add(m_Files[panel.Id]);
            }
            return selected;
        }

        /// <summary>
        /// 图片上传完成（线程池线程）
        /// </summary>
        public void AddSucessPhotoRefash()
        {
            RefreshFromTask();
        }
    }
}
