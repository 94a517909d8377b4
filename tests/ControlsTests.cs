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
    public class ControlsTests
    {
        /// <summary>Cells as the pages make them: a check-box cell in column 0, painted text elsewhere.</summary>
        class TextManager : HDataViewManager
        {
            public override HCellView CreateHCell(int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName)
            {
                HCellView cell = columnViewIndex == 0 ? new CellView_CheckBox() : new HCellView();
                cell.Height = 30;
                cell.Paint += String_Paint;
                cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
                return cell;
            }

            public override void SetHCell(HCellView cell, int rowIndex, int columnIndex, int rowViewIndex, int columnViewIndex, string columnName, int ralRow)
            {
                cell.SetData(ParentHGrid, rowIndex, columnIndex, rowViewIndex, columnViewIndex, columnName);
            }
        }

        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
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
                HGridDataSource rows = new HGridDataSource(2);
                foreach (string n in new[] { "张三", "李四", "王五" })
                {
                    rows.AddRow(new object[] { false, n });
                }
                grid.DataSource = rows;
                Assert.Equal(3, grid.RowCount);

                Click(grid.FindHCell(1, 1));
                Assert.Equal(new List<int> { 1 }, grid.SelectedRows);
                Click(grid.FindHCell(1, 1));
                Assert.Empty(grid.SelectedRows);

                Click(check.Controls.OfType<PictureBox>().First(p => p.Dock == DockStyle.Left));
                Assert.Equal(new List<int> { 0, 1, 2 }, grid.SelectedRows.OrderBy(r => r).ToList());
                Assert.True(allIcon);
            }
        }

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
                List<Button> found = AllControls(box).OfType<Button>().OrderBy(b => b.Left).ToList();
                texts = found.Select(b => b.Text).ToArray();
                found[press].PerformClick();
            };
            timer.Start();
            DialogResult result = MessageBoxEx.Show(null, new Size(300, 150), "确定删除吗？", HorizontalAlignment.Left, "删除提示", buttons, "删除", "取消");
            timer.Dispose();
            Assert.Equal(expected, result);
            Assert.Equal(new[] { "删除", "取消" }, texts);
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }
    }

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
            List<DeviceConnectInfo> rows = list.AddMessToControl(new List<DeviceEx>(), new DriverInstall());
            DeviceConnectInfo row = Assert.Single(rows);
            Assert.Equal(PhoneStandIn.Serial, row.PhoneDevice.SerialNumber);
            Assert.True(row.DebugOn);
            Assert.True(row.OnLine);

            string props = Path.Combine(phone.Folder, "device.properties");
            string saved = File.ReadAllText(props);
            try
            {
                File.WriteAllText(props, saved.Replace("state=device", "state=offline"));
                Assert.False(Assert.Single(list.AddMessToControl(null, new DriverInstall())).OnLine);
            }
            finally
            {
                File.WriteAllText(props, saved);
            }

            List<DeviceEx> usb = Enumerable.Range(0, 6).Select(i => new DeviceEx { IsValid = true, SerialNumber = "USB" + i, Manufacturer = "Stub" }).ToList();
            rows = list.AddMessToControl(usb, new DriverInstall());
            Assert.Equal(5, rows.Count);
            Assert.All(rows, r => Assert.False(r.DebugOn));
        }
    }
}
