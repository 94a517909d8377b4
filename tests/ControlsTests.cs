using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdbAdapter;
using Com.prinenor.WinForms.UserControls;
using Entity;
using UserControls.UC_MessageBox;
using Xunit;

namespace BririLin.Tests
{
    /// <summary>
    /// Drives the grid, overlay, screenshot and message box controls on real forms, reaching
    /// protected and private members by reflection.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>Cells as the pages make them: a check-box cell in column 0, painted text elsewhere.</summary>
        class TextManager : HDataViewManager
        {
            /// <summary>
            /// Column view 0 gets a check-box cell and every other column a plain cell. The Paint
            /// handler is attached only here, at creation.
            /// </summary>
            public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
            {
                HCellView cell = columnViewIndex == 0 ? new CellView_CheckBox() : new HCellView();
                cell.Height = 30;
                cell.Paint += String_Paint;
                cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
                return cell;
            }

            /// <summary>
            /// A reused cell is only rebound to its new position. Attaching Paint again would add a
            /// second String_Paint handler to that cell.
            /// </summary>
            public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName, int ralRow)
            {
                cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            }
        }

        /// <summary>
        /// This raises OnClick on any control, including picture boxes and grid cells. PerformClick
        /// exists only on button-like controls.
        /// </summary>
        internal static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // GetMethod finds the protected method inherited from Control, and Invoke dispatches
            // to any override. An unknown name makes GetMethod return null, so the call fails with
            // a NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void Grid_HeaderIconSelectsAll_CellClickSelectsOne()
        {
            using (Form form = new Form { Size = new Size(600, 400) })
            {
                HGridBase grid = new HGridBase { Dock = DockStyle.Fill };
                HColumnHeader check = new HColumnHeader { ColumnIndex = 0, CHIconVisible = true, CHIsFixed = true, Width = 32, Height = 24, CHColumnName = "HColumnHeader" };
                HColumnHeader name = new HColumnHeader { ColumnIndex = 1, CHText = "姓名", Width = 200, Height = 24, CHColumnName = "HColumnHeader" };
                grid.HGColumnHeaders = new[] { check, name };
                grid.HHDataViewManager = new TextManager();
                form.Controls.Add(grid);
                // as the pages wire the header icon
                check.IconClicked += (s, e) => grid.SelectAllRowsInView(true);
                bool allIcon = false;
                grid.OnSetSelectAllIcon += (s, e) => allIcon = e.Checked;
                // laid out (HGrid's Load) before its data arrives, as on the pages
                grid.SetSize();
                // Two columns: the check value first, then the name. Every row added must carry
                // both values.
                HGridDataSource rows = new HGridDataSource(2);
                foreach (string n in new[] { "张三", "李四", "王五" })
                {
                    rows.AddRow(new object[] { false, n });
                }
                grid.DataSource = rows;
                Assert.Equal(3, grid.RowCount);

                // FindHCell takes the column first and then the row. Clicking the same cell twice
                // toggles row 1 on and then off again.
                Click(grid.FindHCell(1, 1));
                Assert.Equal(new List<int> { 1 }, grid.SelectedRows);
                Click(grid.FindHCell(1, 1));
                Assert.Empty(grid.SelectedRows);

                // The header's left-docked picture box is its icon. Clicking it is what raises
                // IconClicked.
                Click(check.Controls.OfType<PictureBox>().First(p => p.Dock == DockStyle.Left));
                // Sorted because the order of SelectedRows after select-all is not asserted.
                Assert.Equal(new List<int> { 0, 1, 2 }, grid.SelectedRows.OrderBy(r => r).ToList());
                Assert.True(allIcon);
            }
        }

        [Fact]
        public void Grid_ScrolledRowsHaveNoSlot_ReplacedCellsAreFreed_NoSourceNoRows()
        {
            using (Form form = new Form { Size = new Size(600, 400) })
            {
                HGridBase grid = new HGridBase { Dock = DockStyle.Fill };
                grid.HGColumnHeaders = new[] { new HColumnHeader { ColumnIndex = 0, Width = 32, Height = 24 }, new HColumnHeader { ColumnIndex = 1, Width = 200, Height = 24 } };
                grid.HHDataViewManager = new TextManager();
                form.Controls.Add(grid);
                // The form is shown so the grid gets its real height. Thirty rows then do not fit,
                // and RowCount counts only the rows that have a cell slot, hence the range 3 to
                // 29.
                form.Show();
                grid.SetSize();
                HGridDataSource rows = new HGridDataSource(2);
                for (int i = 0; i < 30; i++)
                {
                    rows.AddRow(new object[] { false, "行" + i });
                }
                grid.DataSource = rows;
                Assert.InRange(grid.RowCount, 3, 29);

                // a wheel turn over a cell is reported as such; moving over it is no new enter
                HCellView first = grid.FindHCell(1, 0);
                int wheel = 0, enter = 0;
                grid.CellMouseWheel += (s, e) => wheel++;
                grid.CellMouseEnter += (s, e) => enter++;
                // A delta of -120 is one wheel notch downward. The following move stays on the
                // same cell, so it must not count as an enter.
                Raise(first, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
                Raise(first, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 6, 5, 0));
                Assert.Equal(new[] { 1, 0 }, new[] { wheel, enter });

                // scrolled down five rows: row 1 is out of view, row 6 in the second slot
                ((ScrollBar)grid.Controls.Find("vScrollBar1", true)[0]).Value = 5;
                Assert.Null(grid.FindHCell(1, 1));
                Assert.Equal(6, grid.FindHCell(1, 6).RowIndex);

                // Setting the same source again rebuilds the cells. The cells it replaces must be
                // disposed rather than left on the grid.
                grid.DataSource = rows;
                Assert.True(first.IsDisposed);
                grid.DataSource = null;
                Assert.Equal(0, grid.RowCount);
                // Relaying out the grid with no source and no rows must not fail.
                form.Height -= 50;

                // a page bigger than the data shows the data's rows only
                grid.HGInPagingMode = true;
                grid.RowsPerPage = 20;
                HGridDataSource few = new HGridDataSource(2);
                few.AddRows(new object[] { new object[] { false, "甲" }, new object[] { false, "乙" } });
                grid.DataSource = few;
                Assert.Equal(2, grid.RowCount);
            }
        }

        /// <summary>
        /// Selection {0, 2} with row 0 deleted: the deleted row leaves the selection and row 2
        /// moves up to 1, giving {1}.
        /// </summary>
        [Fact]
        public void GridSource_DeleteMovesLaterSelectionUp_ClearKeepsTheColumns()
        {
            HGridDataSource rows = new HGridDataSource(2);
            rows.AddRows(new object[] { new object[] { false, "a" }, new object[] { false, "b" }, new object[] { false, "c" } });
            rows.SelectRow(0);
            rows.SelectRow(2);
            rows.DeleteRow(0);
            Assert.Equal(new[] { 1 }, rows.SelectedRows);
            // Clear drops the rows but keeps the column count of 2, so a two-value row is accepted
            // again and gets index 0.
            rows.Clear();
            Assert.Equal(0, rows.AddRow(new object[] { false, "d" }));
            Assert.Equal("d", rows[0][1]);
        }

        [Fact]
        public void Overlays_ProgressFreesItsLastHost_WaitWindowComesBackAfterClose_MaskFreesItsOldBitmap()
        {
            using (Form form = new Form())
            {
                Panel a = new Panel(), b = new Panel();
                form.Controls.Add(a);
                form.Controls.Add(b);
                form.Show();
                UC_ProgressMsg progress = new UC_ProgressMsg();
                // Moving the overlay to b must give a back enabled, and HideMe must then release b
                // as well.
                progress.ShowMe(a);
                progress.ShowMe(b);
                Assert.True(a.Enabled);
                progress.HideMe();
                Assert.True(b.Enabled);

                // closed by the user (Alt+F4), then wanted again
                WaitForWindowsInstallDriver.Instance.Show(form);
                WaitForWindowsInstallDriver.Instance.Close();
                WaitForWindowsInstallDriver.Instance.Show(form);
                // Close disposes a form shown modelessly. Instance must therefore hand back a
                // window that can be shown again.
                Assert.True(WaitForWindowsInstallDriver.Instance.Visible);
                // Closed here so that no wait window stays open for later tests.
                WaitForWindowsInstallDriver.Instance.CloseMe(form);
            }

            TransparentControl mask = new TransparentControl(Color.Black) { Alpha = 100 };
            Image old = mask.DisplayImage;
            // A new Alpha replaces DisplayImage and disposes the old image. GDI+ throws
            // ArgumentException when a disposed image's size is read.
            mask.Alpha = 50;
            Assert.Throws<ArgumentException>(() => old.Width);
        }

        [Fact]
        public void Screenshot_WithTheShell_LeavesTheShownShellAsItWas()
        {
            using (Form form = new Form())
            {
                PhoneShowPanel panel = new PhoneShowPanel();
                form.Controls.Add(panel);
                form.Show();
                PhoneShowControl preview = (PhoneShowControl)panel.Controls.Find("pscPhone", true)[0];
                // The screen sits at (20,27) with size 174x274, so it spans x 20–194 and y 27–301,
                // inside the 215x362 shell. Pixel (100,100) lies inside that area: it stays white
                // only if the capture draws on a copy and not on the shown shell bitmap.
                Bitmap shell = new Bitmap(215, 362), screen = new Bitmap(50, 80);
                using (Graphics g = Graphics.FromImage(shell)) g.Clear(Color.White);
                using (Graphics g = Graphics.FromImage(screen)) g.Clear(Color.Red);
                preview.PhoneShellImg = shell;
                preview.PhoneScreenLocation = new Point(20, 27);
                preview.PhoneScreenSize = new Size(174, 274);
                preview.PhoneScreenImg = screen;
                // copy to the clipboard only, with the shell; the "截屏提示" box is closed when it shows
                typeof(PhoneShowPanel).GetField("_clipboad", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, true);
                typeof(PhoneShowPanel).GetField("_savefile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, false);
                ((ToolStripMenuItem)typeof(PhoneShowPanel).GetField("MItemAllShell", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel)).Checked = true;
                // A WinForms timer ticks on this thread, so it can close the prompt only while the
                // call below is pumping messages. It stops itself so that it clicks once.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "截屏提示");
                    if (box != null) { timer.Stop(); AllControls(box).OfType<Button>().First().PerformClick(); }
                };
                timer.Start();
                // The timer is started before this call because it is the only thing that closes
                // the prompt.
                typeof(PhoneShowPanel).GetMethod("BTCutPic_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
                timer.Dispose();
                Assert.Equal(Color.White.ToArgb(), shell.GetPixel(100, 100).ToArgb());
            }
        }

        /// <summary>
        /// press counts the buttons from left to right. With custom texts the result must still be
        /// the standard DialogResult of that position.
        /// </summary>
        [Theory]
        [InlineData(MessageBoxButtons.YesNo, 0, DialogResult.Yes)]
        [InlineData(MessageBoxButtons.YesNo, 1, DialogResult.No)]
        [InlineData(MessageBoxButtons.OKCancel, 1, DialogResult.Cancel)]
        public void MessageBoxEx_ReturnsTheButtonPressed(MessageBoxButtons buttons, int press, DialogResult expected)
        {
            string[] texts = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "删除提示");
                if (box == null) return;
                timer.Stop();
                // Ordered by Left, so that press follows screen order and not the order the
                // controls were added.
                List<Button> found = AllControls(box).OfType<Button>().OrderBy(b => b.Left).ToList();
                // Read before the click, because the click closes the box.
                texts = found.Select(b => b.Text).ToArray();
                found[press].PerformClick();
            };
            timer.Start();
            DialogResult result = MessageBoxEx.Show(null, new Size(300, 150), "确定删除吗？", HorizontalAlignment.Left, "删除提示", buttons, "删除", "取消");
            timer.Dispose();
            Assert.Equal(expected, result);
            Assert.Equal(new[] { "删除", "取消" }, texts);
        }

        /// <summary>
        /// Depth first, each parent before its children. Buttons nested inside panels are found
        /// too.
        /// </summary>
        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection share the phone fixture and never run in parallel with
    /// each other.
    /// </summary>
    [Collection("phone")]
    public class DeviceListTests
    {
        readonly PhoneStandIn phone;

        public DeviceListTests(PhoneStandIn phone)
        {
            this.phone = phone;
        }

        [Fact]
        public void AddMessToControl_ListsAdbOnlyPhone_MarksOffline_CapsAtFive()
        {
            DeviceList list = new DeviceList();
            // An empty USB list still yields a row for the phone that adb reports.
            List<DeviceConnectInfo> rows = list.AddMessToControl(new List<DeviceEx>(), new DriverInstall());
            DeviceConnectInfo row = Assert.Single(rows);
            Assert.Equal(PhoneStandIn.Serial, row.PhoneDevice.SerialNumber);
            Assert.True(row.DebugOn);
            Assert.True(row.OnLine);

            // The state is edited on disk and always written back, so later tests in the
            // collection still see the phone online.
            string props = Path.Combine(phone.Folder, "device.properties");
            string saved = File.ReadAllText(props);
            try
            {
                File.WriteAllText(props, saved.Replace("state=device", "state=offline"));
                // A null USB list is accepted as well as an empty one.
                Assert.False(Assert.Single(list.AddMessToControl(null, new DriverInstall())).OnLine);
            }
            finally
            {
                File.WriteAllText(props, saved);
            }

            // Six USB devices give only five rows. None of these serials is the adb phone's, and
            // no row reports debugging.
            List<DeviceEx> usb = Enumerable.Range(0, 6).Select(i => new DeviceEx { IsValid = true, SerialNumber = "USB" + i, Manufacturer = "Stub" }).ToList();
            rows = list.AddMessToControl(usb, new DriverInstall());
            Assert.Equal(5, rows.Count);
            Assert.All(rows, r => Assert.False(r.DebugOn));
        }
    }
}
