using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Enum;


namespace Com.prinenor.WinForms.UserControls
{
	/// <summary>
	/// Description of UC_MenuButton.
	/// </summary>
    /// <MAINCODE>XJCD</MAINCODE>
	public class UC_MenuButton : Control
	{
		#region "Fields"
        private EnumMenuName _menuName;

        public Image _image;

        private IContainer components;

		#endregion

		#region "Constructors"

        /// <summary>
		/// Initializes a new instance of the <see cref="UC_MenuButton"/> class.
		/// </summary>
		public UC_MenuButton()
		{
		    // UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint the only
		    // drawing path, so stretching the image on resize does not flicker.
		    SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
		             | ControlStyles.OptimizedDoubleBuffer, true);

		    // Allows a Transparent BackColor so the parent shows through; UpdateStyles applies
		    // both style changes to the live window.
		    SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		    UpdateStyles();
		}
		#endregion

		#region "Properties"

		/// <summary>
		/// Gets or sets the image.
		/// </summary>
		/// <value>The image.</value>
		[Description("显示图片。")]
		[DisplayName("Image"), Category("外观")]
		public Image Image
		{
            get { return _image; }
			// Setting the image repaints at once. Null leaves only the background, because OnPaint
			// stops after the base paint.
			set {  _image = value; Refresh(); }
		}



		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (Image == null)
			{
				return;
			}

			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            // Stretched to the whole client area, so the image's aspect ratio follows the
            // control's size.
            e.Graphics.DrawImage(Image, this.ClientRectangle);
		}


		/// <summary>
		/// 菜单按钮名称
		/// </summary>
		/// <value>菜单按钮名称</value>
		[Description("MenuButton名称。")]
		[Category("外观"), DisplayName("MenuName")]
		public EnumMenuName MenuName
		{
			get { return _menuName; }
			set {  _menuName = value; }
		}
		#endregion
		#region "Private methods"

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
		#endregion

	}
}
