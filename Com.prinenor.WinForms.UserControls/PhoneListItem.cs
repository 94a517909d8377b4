/*
 * List row for one phone device: a picture on the left, name and number labels in the middle and a
 * connect button on the right, all laid on the background picture pbBack. Properties update the
 * child controls directly. Clicking the button raises ConnectDevectEvent with this item and the
 * DeviceEx stored in PhoneDevice. DebugOn and Offline are only stored here and compared by Equals.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Common;

using Entity;


namespace Com.prinenor.WinForms.UserControls
{
    public class PhoneListItem : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PanelEx panel1;
        private PanelEx panel4;
        private Label LbPhoneNum;
        private Label LbPhoneName;
        private PanelEx panel3;
        private PictureBox PhoneImage;
        private UC_PictureButton ucpbxConect;
        private PictureBox pbBack;

        public PhoneListItem()
        {
            InitializeComponent();
            // Double-buffered user painting, to cut flicker when labels and images change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            this.UpdateStyles();
            // The designer's placeholder texts are cleared until a name and number are set.
            LbPhoneNum.Text = "";
            LbPhoneName.Text = "";
            // _ShowButton is already true from its initializer here, so the button starts visible.
            if (!_ShowButton)
            {
                ucpbxConect.Visible = false;
            }
            else
            {
                ucpbxConect.Visible = true;
            }
        }

        private string _PhoneNum;

        public string PhoneNum
        {
            get { return _PhoneNum; }
            set
            {
                // A null or empty number is stored, but the label keeps showing the previous text.
                _PhoneNum = value;
                if (!string.IsNullOrEmpty(_PhoneNum))
                {
                    this.LbPhoneNum.Text = _PhoneNum;
                    this.Invalidate();
                }
            }
        }

        private string _PhoneNam;
        public string PhoneNam
        {
            get { return _PhoneNam; }
            set
            {
                _PhoneNam = value;
                // As with PhoneNum, a null or empty name is stored without changing the label.
                if (!string.IsNullOrEmpty(_PhoneNam))
                {
                    this.LbPhoneName.Text = _PhoneNam;
                    this.Invalidate();
                }
            }
        }
        private Image _PhonImage;
        /// <summary>
        /// Write-only: sets the background picture behind all child panels.
        /// </summary>
        public Image SetBackImage
        {
            set { pbBack.Image = value; }
        }
        public Image PhonImage
        {
            get
            {
                return _PhonImage;
            }
            set
            {
                this._PhonImage = value;
                // A null image is stored, but the picture box keeps the previous one.
                if (_PhonImage != null)
                {
                    this.PhoneImage.Image = _PhonImage;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 调试
        /// </summary>
        private bool m_DebugOn;

        public bool DebugOn
        {
            get { return m_DebugOn; }
            set { m_DebugOn = value; }
        }
        /// <summary>
        /// 设备是否离线
        /// </summary>
        private bool m_Offline;
        public bool Offline
        {
                    get { return m_Offline; }
            set { m_Offline = value; }
        }
        private Color _lbcolor = Color.Black;
        public Color ShowLbColor
        {
            get
            {
                return _lbcolor;
            }
            set
            {
                _lbcolor = value;
                // Only the number label takes this colour; the name label keeps its designer
                // colour.
                LbPhoneNum.ForeColor = value;
            }
        }
        private bool _ShowButton = true;
        public bool ShowButton
        {
            get
            {
                return _ShowButton;
            }

            set
            {
                _ShowButton = value;
                // Hides or shows the connect button to match.
                if (!_ShowButton)
                {
                    ucpbxConect.Visible = false;
                }
                else
                {
                    ucpbxConect.Visible = true;
                }
            }
        }
        private DeviceEx _deviceex;
        public DeviceEx PhoneDevice
        {
            get
            {
                return _deviceex;
            }

            set
            {
                _deviceex = value;
            }
        }

        public override bool Equals(object obj)
        {
            PhoneListItem list = obj as PhoneListItem;
            if (list == null)
            {
                return false;
            }
            else
            {
                // Images and devices are compared by reference, texts and flags by value, so two
                // items showing equal but separate image objects are not equal.
                if (this.DebugOn == list.DebugOn && this.Offline == list.Offline && this.ShowLbColor == list.ShowLbColor
                    && this.ShowButton == list.ShowButton && this.PhoneNum == list.PhoneNum && this.PhoneNam == list.PhoneNam
                    && this.PhonImage == list.PhonImage && (object)this.PhoneDevice == (object)list.PhoneDevice)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public event ConnectionPhone ConnectDevectEvent;

        private void BtconnetPhone_Click(object sender, EventArgs e)
        {
            if (ConnectDevectEvent != null)
            {
                // The sender is this item and the argument is PhoneDevice, which is null until it
                // is set.
                ConnectDevectEvent(this, this.PhoneDevice);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.panel4 = new PanelEx();
            this.LbPhoneNum = new System.Windows.Forms.Label();
            this.LbPhoneName = new System.Windows.Forms.Label();
            this.panel3 = new PanelEx();
            this.ucpbxConect = new UC_PictureButton();
            this.panel1 = new PanelEx();
            this.PhoneImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            this.pbBack.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBack
            // 
            this.pbBack.Controls.Add(this.panel4);
            this.pbBack.Controls.Add(this.panel3);
            this.pbBack.Controls.Add(this.panel1);
            this.pbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBack.Location = new System.Drawing.Point(0, 0);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(374, 51);
            this.pbBack.TabIndex = 4;
            this.pbBack.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.LbPhoneNum);
            this.panel4.Controls.Add(this.LbPhoneName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(59, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(231, 51);
            this.panel4.TabIndex = 5;
            // 
            // LbPhoneNum
            // 
            this.LbPhoneNum.AutoSize = true;
            this.LbPhoneNum.BackColor = System.Drawing.Color.Transparent;
            this.LbPhoneNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbPhoneNum.Location = new System.Drawing.Point(7, 28);
            this.LbPhoneNum.Margin = new System.Windows.Forms.Padding(0);
            this.LbPhoneNum.Name = "LbPhoneNum";
            this.LbPhoneNum.Size = new System.Drawing.Size(15, 17);
            this.LbPhoneNum.TabIndex = 3;
            this.LbPhoneNum.Text = "1";
            // 
            // LbPhoneName
            // 
            this.LbPhoneName.AutoSize = true;
            this.LbPhoneName.BackColor = System.Drawing.Color.Transparent;
            this.LbPhoneName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbPhoneName.ForeColor = System.Drawing.Color.FromArgb(113, 167, 68);
            this.LbPhoneName.Location = new System.Drawing.Point(7, 7);
            this.LbPhoneName.Margin = new System.Windows.Forms.Padding(0);
            this.LbPhoneName.Name = "LbPhoneName";
            this.LbPhoneName.Size = new System.Drawing.Size(15, 17);
            this.LbPhoneName.TabIndex = 1;
            this.LbPhoneName.Text = "2";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.ucpbxConect);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(290, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(84, 51);
            this.panel3.TabIndex = 4;
            // 
            // ucpbxConect
            // 
            this.ucpbxConect.BackColor = System.Drawing.Color.Transparent;
            this.ucpbxConect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucpbxConect.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucpbxConect.ImDisabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevice_disable;
            this.ucpbxConect.ImDown = global::Com.prinenor.WinForms.UserControls.Properties.Resources.conectdeviceclick;
            this.ucpbxConect.ImEnabled = global::Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevice;
            this.ucpbxConect.ImHover = global::Com.prinenor.WinForms.UserControls.Properties.Resources.conectdevicehover;
            this.ucpbxConect.Location = new System.Drawing.Point(3, 9);
            this.ucpbxConect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucpbxConect.Name = "ucpbxConect";
            this.ucpbxConect.Size = new System.Drawing.Size(73, 34);
            this.ucpbxConect.TabIndex = 3;
            this.ucpbxConect.OnButtonClicked += new System.EventHandler<System.EventArgs>(this.BtconnetPhone_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.PhoneImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(59, 51);
            this.panel1.TabIndex = 0;
            // 
            // PhoneImage
            // 
            this.PhoneImage.BackColor = System.Drawing.Color.Transparent;
            this.PhoneImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhoneImage.InitialImage = null;
            this.PhoneImage.Location = new System.Drawing.Point(0, 0);
            this.PhoneImage.Margin = new System.Windows.Forms.Padding(0);
            this.PhoneImage.Name = "PhoneImage";
            this.PhoneImage.Size = new System.Drawing.Size(59, 51);
            this.PhoneImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PhoneImage.TabIndex = 0;
            this.PhoneImage.TabStop = false;
            // 
            // PhoneListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbBack);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PhoneListItem";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Size = new System.Drawing.Size(374, 52);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            this.pbBack.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PhoneImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
