/*
 * Lets the user pick video files, lists each one in a four-column grid (running index, name,
 * formatted size, extension) and, on OK, queues every picked path as a task on the main form.
 * ShowMe and ShowMe2 refresh a status line with the file count, the raw byte total and the phone's
 * free card space, then centre the panel in its parent and keep it centred on resize. Picks add up
 * across BTAddVideo_Click calls in m_AddFiles and AddFileSize, which BTOk_Click then reads.
 * Closing only raises CloseVideoPanle; the subscriber has to hide or remove the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Com.prinenor.BririLin.Content_Video;
using Com.prinenor.WinForms.UserControls;
using TianyiBLL;
using Communication;
using Common;

namespace Com.prinenor.BririLin
{
    public partial class AddVideoPanle : UserControl
    {
        /// <summary>
        /// Raised by HideMe with null event args, so handlers must not read e.
        /// </summary>
        public event EventHandler CloseVideoPanle;
        /// <summary>
        /// Select-all state of the first column's header icon; it starts false, so the first click
        /// selects.
        /// </summary>
        private bool _isChecked;

        /// <summary>
        /// Set to sd_rom minus use_sd_rom on each ShowMe or ShowMe2 call; it stays at its last
        /// value, 0 at first, when no phone info comes back.
        /// </summary>
        long phoneSdRom = 0;
        /// <summary>
        /// Sum of the FileInfo.Length of every picked file, shown unformatted in the label while
        /// phoneSdRom goes through GetStorageSize.
        /// </summary>
        private long AddFileSize=0;
        /// <summary>每次添加所选的全部文件，确定时一起上传</summary>
        private List<string> m_AddFiles = new List<string>();

        private Control CModel;
        public AddVideoPanle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Model is moved into control and stretched to fill it, then this panel is moved into
        /// Model and centred on top of it.
        /// </summary>
        public void ShowMe(Control control, Control Model)
        {
            PhoneInfo AllInfo = CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
            if (AllInfo != null)
            {
                phoneSdRom = AllInfo.sd_rom - AllInfo.use_sd_rom;
            }
            int childNum = 0;
            if (((HGrid)hGridAddVideo).DataSource != null)
                childNum = ((HGrid)hGridAddVideo).DataSource.RowCount;
            LBShowInfo.Text = "已选择：" + childNum + "个文件，大小："+AddFileSize+"手机剩余：" + Utilitier.GetStorageSize(phoneSdRom);
            if (control != null)
            {
                // Detaching and re-adding makes Model a child of control whatever its parent was
                // before.
                control.Controls.Remove(Model);
                this.BackColor = Color.Transparent;
                control.Controls.Add(Model);
                this.CModel = Model;
                Model.Width = Model.Parent.Width;
                Model.Height = Model.Parent.Height;
                Model.Location = new Point(0, 0);
                Model.BringToFront();
                Model.Controls.Remove(this);
                Model.Controls.Add(this);
                this.Parent.Resize += new EventHandler(Parent_Resize);
                this.BringToFront();
                // Example: a 1000x600 parent and this 681x331 panel give Left (1000-681)/2 = 159
                // and Top (600-331)/2 = 134.
                this.Left = (this.Parent.Width - this.Width) / 2;
                this.Top = (this.Parent.Height - this.Height) / 2;
                Model.Resize += new EventHandler(control_Resize);
            }
            this.Visible = true;
        }

        /// <summary>
        /// Unlike ShowMe, this needs the panel to have a Parent already whenever control is
        /// non-null; control itself is only tested for null.
        /// </summary>
        public void ShowMe2(Control control)
        {
            PhoneInfo AllInfo = CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
            if (AllInfo != null)
            {
                phoneSdRom = AllInfo.sd_rom - AllInfo.use_sd_rom;
            }
            int childNum = 0;
            if (((HGrid)hGridAddVideo).DataSource != null)
                childNum = ((HGrid)hGridAddVideo).DataSource.RowCount;
            LBShowInfo.Text = "已选择：" + childNum + "个文件，大小：" + AddFileSize + "手机剩余：" + Utilitier.GetStorageSize(phoneSdRom);
            if (control != null)
            {
                this.Parent.Resize += new EventHandler(Parent_Resize);
                this.Left = (this.Parent.Width - this.Width) / 2;
                this.Top = (this.Parent.Height - this.Height) / 2;
            }
            this.Visible = true;
        }

        /// <summary>
        /// The null check covers a resize that arrives after the panel has left its parent.
        /// </summary>
        void Parent_Resize(object sender, EventArgs e)
        {
            if (this.Parent == null)
                return;
            this.Left = (this.Parent.Width - this.Width) / 2;
            this.Top = (this.Parent.Height - this.Height) / 2;
        }

        private void btn_title_close_MouseEnter(object sender, EventArgs e)
        {
            this.btn_title_close.Image = global::Com.prinenor.BririLin.Properties.Resources.close_hover;
        }

        private void btn_title_close_MouseLeave(object sender, EventArgs e)
        {
            this.btn_title_close.Image = global::Com.prinenor.BririLin.Properties.Resources.close;
        }

        private void btn_title_close_MouseDown(object sender, MouseEventArgs e)
        {
            this.btn_title_close.Image = global::Com.prinenor.BririLin.Properties.Resources.close_down;
        }

        /// <summary>
        /// On release the pointer is still over the button, so the hover image comes back, not the
        /// normal one.
        /// </summary>
        private void btn_title_close_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_title_close.Image = global::Com.prinenor.BririLin.Properties.Resources.close_hover;
        }

        void control_Resize(object sender, EventArgs e)
        {
            if (this.Parent == null)
                return;
            this.Left = (this.Parent.Width - this.Width) / 2;
            this.Top = (this.Parent.Height - this.Height) / 2;
        }

        public void HideMe()
        {
            if (CloseVideoPanle != null)
            {
                CloseVideoPanle(this, null);
            }
        }

        private void btn_title_close_Click(object sender, EventArgs e)
        {
            HideMe();
        }

        private void BTCancle_Click(object sender, EventArgs e)
        {
            HideMe();
        }

        /// <summary>
        /// The chosen files go to the transfer list as video uploads.
        /// </summary>
        private void BTOk_Click(object sender, EventArgs e)
        {
            // Paths go in pick order, including the same file picked twice; ParentForm must be a
            // Frm_Main or the cast throws.
            foreach (string path in m_AddFiles)
            {
                ((Frm_Main)this.ParentForm).AddTask(path);
            }
            HideMe();
        }

        private void BTAddVideo_Click(object sender, EventArgs e)
        {
            // The label is cleared first, so a cancelled dialog leaves it blank.
            LBShowInfo.Text = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] filenames = openFileDialog1.FileNames;
            long tempSize = 0;
            List<string> tempstr = new List<string>();
            // Four columns, one per header defined on the grid.
            HGridDataSource dataVideo = new HGridDataSource(4);
            int i = 0;
            if (filenames.Length > 0)
            {
                foreach (string item in filenames)
                {
                    object[] temp = new object[dataVideo.ColumnCount];
                    FileInfo fileitem = new FileInfo(item);
                    // The index restarts at 0 on each pick, so rows appended later repeat earlier
                    // numbers.
                    temp[0] = i;
                    temp[1] = fileitem.Name.ToString();
                    temp[2] = Utilitier.GetStorageSize(fileitem.Length).ToString();
                    temp[3] = fileitem.Extension.ToString();
                    dataVideo.AddRow(temp);
                    i++;
                    tempSize += fileitem.Length;
                }
            }
            // The total and the list keep growing across picks and are never reset in this class.
            AddFileSize = AddFileSize + tempSize;
            m_AddFiles.AddRange(filenames);
            // The first pick becomes the data source; later picks are appended row by row.
            if (((HGrid)hGridAddVideo).DataSource == null)
            {
                try
                {
                    ((HGrid)hGridAddVideo).DataSource = dataVideo;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // 再次添加的文件接在已选的文件之后
                for (int r = 0; r < dataVideo.RowCount; r++)
                {
                    ((HGrid)hGridAddVideo).AppendRow(dataVideo[r]);
                }
            }
            // Example: files of 1000 and 2500 bytes give 已选择：2个文件，大小：3500 followed by the
            // formatted free space.
            LBShowInfo.Text = "已选择：" + ((HGrid)hGridAddVideo).DataSource.RowCount.ToString() + "个文件，大小：" + AddFileSize + "手机剩余：" +  Utilitier.GetStorageSize(phoneSdRom);
        }

        private void hColumnHeader1_IconClicked(object sender, EventArgs e)
        {
            // Each click flips the state, so clicks alternate between selecting and clearing.
            _isChecked = !_isChecked;
            this.hGridAddVideo.SelectAllRowsInView(_isChecked);
        }
    }
}
