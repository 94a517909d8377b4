/*
 * A Windows Forms control that paints four stacked rows of phone data, highlights the row under
 * the pointer and raises one event per row when it is clicked. Callers hand in one PhoneStatusData
 * per row through SetPhoneData and can later change only the counts with SetPhoneCount; both
 * repaint at once. MouseMove stores the hovered row index in m_Region and the Paint handler reads
 * it to draw the highlight before the row contents. The same four fixed rectangles drive drawing,
 * hover tracking and click hit tests, so changing one row's geometry changes all three behaviours
 * together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.prinenor.BririLin
{
    public class UC_LeftPhoneStatus : UserControl
    {
        /// <summary>
        /// Content of one row. Paint draws both images at their own pixel size, so a TypeIco wider
        /// than 48 pixels spills into the count column.
        /// </summary>
        public class PhoneStatusData
        {
            public Image TypeIco;
            public string Count;
            public string Name;
            public Image OperationIco;
        }

        /// <summary>
        /// Row bounds, set once in the constructor. Each row is 60 high but starts 59 below the
        /// previous one, so neighbours share one pixel line. For example, y = 116 lies in both the
        /// App and Video rows, and the else-if chains give it to the upper row.
        /// </summary>
        private Rectangle m_AppRect;
        private Rectangle m_VideoRect;
        private Rectangle m_BookRect;
        private Rectangle m_PhotoRect;
        /// <summary>
        /// Null means the row is left blank by Paint and skipped by SetPhoneCount, although its
        /// rectangle still reacts to hover and clicks.
        /// </summary>
        private PhoneStatusData m_AppData;
        private PhoneStatusData m_VideoData;
        private PhoneStatusData m_BookData;
        private PhoneStatusData m_PhotoData;

        /// <summary>
        /// Background of the hovered row, an orange brush for counts and a grey one for names.
        /// </summary>
        private SolidBrush m_HoverBrush;
        private SolidBrush m_CountBrush;
        private SolidBrush m_NameBrush;
        /// <summary>
        /// Centres text both ways, so each string sits in the middle of its column cell across the
        /// full 60-pixel row height.
        /// </summary>
        private StringFormat m_Format;
        /// <summary>
        /// Hovered row: -1 for none, 0 to 3 for App, Video, Book and Photo in that order, matching
        /// the switch in Paint.
        /// </summary>
        private int m_Region;

        /// <summary>
        /// Horizontal layout shared by all rows. Starting at x = 10, the type icon takes 48 pixels,
        /// the count 30 and the name 50, so the count cell spans 58 to 88, the name cell 88 to 138,
        /// and the operation icon starts at x = 138.
        /// </summary>
        private int m_Left = 10;
        private int m_TypeIcoWeight = 48;
        private int m_CountWeight = 30;
        private int m_NameWeight = 50;
        private int m_OperationIcoWeight = 16;

        private IContainer components;

        public UC_LeftPhoneStatus()
        {
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT keeps the full repaints triggered by
            // every hover change from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            m_AppRect = new Rectangle(5, 57, 200, 60);
            m_VideoRect = new Rectangle(5, 116, 200, 60);
            m_BookRect = new Rectangle(5, 175, 200, 60);
            m_PhotoRect = new Rectangle(5, 234, 200, 60);
            m_HoverBrush = new SolidBrush(Color.FromArgb(230, 220, 210));
            m_CountBrush = new SolidBrush(Color.FromArgb(243, 65, 3));
            m_NameBrush = new SolidBrush(Color.FromArgb(143, 143, 143));
            m_Format = new StringFormat();
            m_Format.Alignment = StringAlignment.Center;
            m_Format.LineAlignment = StringAlignment.Center;
            m_Region = -1;
        }

        /// <summary>
        /// Stores the four references and repaints synchronously. Passing null for a row hides its
        /// contents.
        /// </summary>
        public void SetPhoneData(PhoneStatusData app, PhoneStatusData video, PhoneStatusData book, PhoneStatusData photo)
        {
            m_AppData = app;
            m_VideoData = video;
            m_BookData = book;
            m_PhotoData = photo;
            this.Refresh();
        }

        /// <summary>
        /// Overwrites Count on the stored objects. PhoneStatusData is a class, so the caller's
        /// instances passed to SetPhoneData change too. Rows whose data is null are ignored, and
        /// the new values are lost for them.
        /// </summary>
        public void SetPhoneCount(int appCount, int videoCount, int bookCount, int photoCount)
        {
            if (m_AppData != null)
            {
                m_AppData.Count = appCount.ToString();
            }
            if (m_VideoData != null)
            {
                m_VideoData.Count = videoCount.ToString();
            }
            if (m_BookData != null)
            {
                m_BookData.Count = bookCount.ToString();
            }
            if (m_PhotoData != null)
            {
                m_PhotoData.Count = photoCount.ToString();
            }
            this.Refresh();
        }

        private void UC_LeftPhoneStatus_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// MouseMove stops firing once the pointer leaves the control, so the highlight has to be
        /// cleared here. Refresh runs only if a row was actually highlighted.
        /// </summary>
        private void UC_LeftPhoneStatus_MouseLeave(object sender, EventArgs e)
        {
            if (m_Region != -1)
            {
                m_Region = -1;
                this.Refresh();
            }
        }

        /// <summary>
        /// Paints back to front: the hover fill first, then each non-null row's icons and text, all
        /// over the background image.
        /// </summary>
        private void UC_LeftPhoneStatus_Paint(object sender, PaintEventArgs e)
        {
            switch (m_Region)
            {
                case 0:
                    // The fill is inset from the row rectangle. For the App row it covers x 5 to
                    // 201 and y 58 to 113, leaving a margin at each row edge.
                    e.Graphics.FillRectangle(m_HoverBrush, m_AppRect.X, m_AppRect.Y + 1, m_AppRect.Width - 3, m_AppRect.Height - 4);
                    break;
                case 1:
                    e.Graphics.FillRectangle(m_HoverBrush, m_VideoRect.X, m_VideoRect.Y + 1, m_VideoRect.Width - 3, m_VideoRect.Height - 4);
                    break;
                case 2:
                    e.Graphics.FillRectangle(m_HoverBrush, m_BookRect.X, m_BookRect.Y + 1, m_BookRect.Width - 3, m_BookRect.Height - 4);
                    break;
                case 3:
                    e.Graphics.FillRectangle(m_HoverBrush, m_PhotoRect.X, m_PhotoRect.Y + 1, m_PhotoRect.Width - 3, m_PhotoRect.Height - 4);
                    break;
            }

            int left;
            if (m_AppData != null)
            {
                left = m_Left;
                // Centres the icon vertically with integer division. A 48-high icon in the App row
                // lands at 57 + (30 - 24) = 63.
                e.Graphics.DrawImage(m_AppData.TypeIco, new Rectangle(left, m_AppRect.Y + (m_AppRect.Height / 2 - m_AppData.TypeIco.Height / 2), m_AppData.TypeIco.Width, m_AppData.TypeIco.Height));
                left += m_TypeIcoWeight;
                e.Graphics.DrawString(m_AppData.Count, this.Font, m_CountBrush, new RectangleF(left, m_AppRect.Y, m_CountWeight, m_AppRect.Height), m_Format);
                left += m_CountWeight;
                e.Graphics.DrawString(m_AppData.Name, this.Font, m_NameBrush, new RectangleF(left, m_AppRect.Y, m_NameWeight, m_AppRect.Height), m_Format);
                left += m_NameWeight;
                e.Graphics.DrawImage(m_AppData.OperationIco, new Rectangle(left, m_AppRect.Y + (m_AppRect.Height / 2 - m_AppData.OperationIco.Height / 2), m_AppData.OperationIco.Width, m_AppData.OperationIco.Height));
            }

            if (m_VideoData != null)
            {
                left = m_Left;
                e.Graphics.DrawImage(m_VideoData.TypeIco, new Rectangle(left, m_VideoRect.Y + (m_VideoRect.Height / 2 - m_VideoData.TypeIco.Height / 2), m_VideoData.TypeIco.Width, m_VideoData.TypeIco.Height));
                left += m_TypeIcoWeight;
                e.Graphics.DrawString(m_VideoData.Count, this.Font, m_CountBrush, new RectangleF(left, m_VideoRect.Y, m_CountWeight, m_VideoRect.Height), m_Format);
                left += m_CountWeight;
                e.Graphics.DrawString(m_VideoData.Name, this.Font, m_NameBrush, new RectangleF(left, m_VideoRect.Y, m_NameWeight, m_VideoRect.Height), m_Format);
                left += m_NameWeight;
                e.Graphics.DrawImage(m_VideoData.OperationIco, new Rectangle(left, m_VideoRect.Y + (m_VideoRect.Height / 2 - m_VideoData.OperationIco.Height / 2), m_VideoData.OperationIco.Width, m_VideoData.OperationIco.Height));
            }

            if (m_BookData != null)
            {
                left = m_Left;
                e.Graphics.DrawImage(m_BookData.TypeIco, new Rectangle(left, m_BookRect.Y + (m_BookRect.Height / 2 - m_BookData.TypeIco.Height / 2), m_BookData.TypeIco.Width, m_BookData.TypeIco.Height));
                left += m_TypeIcoWeight;
                e.Graphics.DrawString(m_BookData.Count, this.Font, m_CountBrush, new RectangleF(left, m_BookRect.Y, m_CountWeight, m_BookRect.Height), m_Format);
                left += m_CountWeight;
                e.Graphics.DrawString(m_BookData.Name, this.Font, m_NameBrush, new RectangleF(left, m_BookRect.Y, m_NameWeight, m_BookRect.Height), m_Format);
                left += m_NameWeight;
                e.Graphics.DrawImage(m_BookData.OperationIco, new Rectangle(left, m_BookRect.Y + (m_BookRect.Height / 2 - m_BookData.OperationIco.Height / 2), m_BookData.OperationIco.Width, m_BookData.OperationIco.Height));
            }

            if (m_PhotoData != null)
            {
                left = m_Left;
                e.Graphics.DrawImage(m_PhotoData.TypeIco, new Rectangle(left, m_PhotoRect.Y + (m_PhotoRect.Height / 2 - m_PhotoData.TypeIco.Height / 2), m_PhotoData.TypeIco.Width, m_PhotoData.TypeIco.Height));
                left += m_TypeIcoWeight;
                e.Graphics.DrawString(m_PhotoData.Count, this.Font, m_CountBrush, new RectangleF(left, m_PhotoRect.Y, m_CountWeight, m_PhotoRect.Height), m_Format);
                left += m_CountWeight;
                e.Graphics.DrawString(m_PhotoData.Name, this.Font, m_NameBrush, new RectangleF(left, m_PhotoRect.Y, m_NameWeight, m_PhotoRect.Height), m_Format);
                left += m_NameWeight;
                e.Graphics.DrawImage(m_PhotoData.OperationIco, new Rectangle(left, m_PhotoRect.Y + (m_PhotoRect.Height / 2 - m_PhotoData.OperationIco.Height / 2), m_PhotoData.OperationIco.Width, m_PhotoData.OperationIco.Height));
            }
        }

        public event EventHandler Toolbar_Statistics_App_Clicked;
        public event EventHandler Toolbar_Statistics_Video_Clicked;
        public event EventHandler Toolbar_Statistics_Book_Clicked;
        public event EventHandler Toolbar_Statistics_Photo_Clicked;

        /// <summary>
        /// Any mouse button triggers the click. Only the first matching rectangle wins, and the
        /// event is raised with this control as sender and null EventArgs, so handlers must not
        /// read e. Clicks outside all four rows do nothing.
        /// </summary>
        private void UC_LeftPhoneStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_AppRect.Contains(e.Location))
            {
                if (Toolbar_Statistics_App_Clicked != null)
                {
                    Toolbar_Statistics_App_Clicked(sender, null);
                }
            }
            else if (m_VideoRect.Contains(e.Location))
            {
                if (Toolbar_Statistics_Video_Clicked != null)
                {
                    Toolbar_Statistics_Video_Clicked(sender, null);
                }
            }
            else if (m_BookRect.Contains(e.Location))
            {
                if (Toolbar_Statistics_Book_Clicked != null)
                {
                    Toolbar_Statistics_Book_Clicked(sender, null);
                }
            }
            else if (m_PhotoRect.Contains(e.Location))
            {
                if (Toolbar_Statistics_Photo_Clicked != null)
                {
                    Toolbar_Statistics_Photo_Clicked(sender, null);
                }
            }
        }

        /// <summary>
        /// Shows the hand cursor over any row and repaints only when the hovered index changes.
        /// This avoids a full redraw on every pixel of movement within one row.
        /// </summary>
        private void UC_LeftPhoneStatus_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_AppRect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
                if (m_Region != 0)
                {
                    m_Region = 0;
                    this.Refresh();
                }
            }
            else if (m_VideoRect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
                if (m_Region != 1)
                {
                    m_Region = 1;
                    this.Refresh();
                }
            }
            else if (m_BookRect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
                if (m_Region != 2)
                {
                    m_Region = 2;
                    this.Refresh();
                }
            }
            else if (m_PhotoRect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
                if (m_Region != 3)
                {
                    m_Region = 3;
                    this.Refresh();
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                if (m_Region != -1)
                {
                    m_Region = -1;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Releases only the designer container. The brushes and string format created in the
        /// constructor are not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 205 by 293 size and background image and attaches the mouse and paint handlers;
        /// without this wiring no hover, click or custom drawing happens. The constructor calls it
        /// before setting styles and geometry.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Com.prinenor.BririLin.Properties.Resources.databackground;
            this.Name = "UC_LeftPhoneStatus";
            this.Size = new Size(205, 293);
            this.MouseLeave += new EventHandler(this.UC_LeftPhoneStatus_MouseLeave);
            this.Paint += new PaintEventHandler(this.UC_LeftPhoneStatus_Paint);
            this.MouseMove += new MouseEventHandler(this.UC_LeftPhoneStatus_MouseMove);
            this.MouseDown += new MouseEventHandler(this.UC_LeftPhoneStatus_MouseDown);
            this.MouseEnter += new EventHandler(this.UC_LeftPhoneStatus_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
