using Common.Enum;

using Com.prinenor.BririLin.Properties;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin
{
    partial class UC_Main_Menu
    {
        /// <summary>必需的设计器变量。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>清理所有正在使用的资源。</summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>设计器支持所需的方法。</summary>
        private void InitializeComponent()
        {
            this.menu_music = new UC_MenuButton();
            this.menu_contact = new UC_MenuButton();
            this.menu_photo = new UC_MenuButton();
            this.menu_book = new UC_MenuButton();
            this.menu_video = new UC_MenuButton();
            this.menu_app = new UC_MenuButton();
            this.menu_welcome = new UC_MenuButton();
            this.SuspendLayout();
            // 
            // menu_music
            // 
            this.menu_music.BackColor = System.Drawing.Color.Transparent;
            this.menu_music.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_music.Image = Resources.music_on;
            this.menu_music.Location = new System.Drawing.Point(350, 0);
            this.menu_music.MenuName = EnumMenuName.MusicMenu;
            this.menu_music.Name = "menu_music";
            this.menu_music.Size = new System.Drawing.Size(70, 66);
            this.menu_music.TabIndex = 0;
            this.menu_music.TabStop = false;
            this.menu_music.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_music.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_music.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_contact
            // 
            this.menu_contact.BackColor = System.Drawing.Color.Transparent;
            this.menu_contact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_contact.Image = Resources.contacts_on;
            this.menu_contact.Location = new System.Drawing.Point(420, 0);
            this.menu_contact.MenuName = EnumMenuName.ContactMenu;
            this.menu_contact.Name = "menu_contact";
            this.menu_contact.Size = new System.Drawing.Size(70, 66);
            this.menu_contact.TabIndex = 0;
            this.menu_contact.TabStop = false;
            this.menu_contact.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_contact.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_contact.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_photo
            // 
            this.menu_photo.BackColor = System.Drawing.Color.Transparent;
            this.menu_photo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_photo.Image = Resources.photo_on;
            this.menu_photo.Location = new System.Drawing.Point(280, 0);
            this.menu_photo.MenuName = EnumMenuName.PhotoMenu;
            this.menu_photo.Name = "menu_photo";
            this.menu_photo.Size = new System.Drawing.Size(70, 66);
            this.menu_photo.TabIndex = 0;
            this.menu_photo.TabStop = false;
            this.menu_photo.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_photo.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_photo.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_book
            // 
            this.menu_book.BackColor = System.Drawing.Color.Transparent;
            this.menu_book.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_book.Image = Resources.book_on;
            this.menu_book.Location = new System.Drawing.Point(210, 0);
            this.menu_book.MenuName = EnumMenuName.BookMenu;
            this.menu_book.Name = "menu_book";
            this.menu_book.Size = new System.Drawing.Size(70, 66);
            this.menu_book.TabIndex = 0;
            this.menu_book.TabStop = false;
            this.menu_book.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_book.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_book.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_video
            // 
            this.menu_video.BackColor = System.Drawing.Color.Transparent;
            this.menu_video.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_video.Image = Resources.video_on;
            this.menu_video.Location = new System.Drawing.Point(140, 0);
            this.menu_video.MenuName = EnumMenuName.VideoMenu;
            this.menu_video.Name = "menu_video";
            this.menu_video.Size = new System.Drawing.Size(70, 66);
            this.menu_video.TabIndex = 0;
            this.menu_video.TabStop = false;
            this.menu_video.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_video.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_video.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_app
            // 
            this.menu_app.BackColor = System.Drawing.Color.Transparent;
            this.menu_app.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_app.Image = Resources.app_on;
            this.menu_app.Location = new System.Drawing.Point(70, 0);
            this.menu_app.MenuName = EnumMenuName.AppMenu;
            this.menu_app.Name = "menu_app";
            this.menu_app.Size = new System.Drawing.Size(70, 66);
            this.menu_app.TabIndex = 0;
            this.menu_app.TabStop = false;
            this.menu_app.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_app.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_app.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // menu_welcome
            // 
            this.menu_welcome.BackColor = System.Drawing.Color.Transparent;
            this.menu_welcome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.menu_welcome.Image = Resources.welcome_on;
            this.menu_welcome.Location = new System.Drawing.Point(0, 0);
            this.menu_welcome.MenuName = EnumMenuName.WelcomeMenu;
            this.menu_welcome.Name = "menu_welcome";
            this.menu_welcome.Size = new System.Drawing.Size(70, 66);
            this.menu_welcome.TabIndex = 0;
            this.menu_welcome.TabStop = false;
            this.menu_welcome.MouseLeave += new System.EventHandler(this.menu_MouseLeave);
            this.menu_welcome.EnabledChanged += new System.EventHandler(this.menu_EnabledChanged);
            this.menu_welcome.MouseEnter += new System.EventHandler(this.menu_MouseEnter);
            // 
            // UC_Main_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.menu_music);
            this.Controls.Add(this.menu_contact);
            this.Controls.Add(this.menu_photo);
            this.Controls.Add(this.menu_book);
            this.Controls.Add(this.menu_video);
            this.Controls.Add(this.menu_app);
            this.Controls.Add(this.menu_welcome);
            this.Name = "UC_Main_Menu";
            this.Size = new System.Drawing.Size(490, 66);
            this.Load += new System.EventHandler(this.UC_Main_Menu_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private UC_MenuButton menu_welcome;
        private UC_MenuButton menu_app;
        private UC_MenuButton menu_video;
        private UC_MenuButton menu_book;
        private UC_MenuButton menu_photo;
        private UC_MenuButton menu_contact;
        private UC_MenuButton menu_music;
    }
}
