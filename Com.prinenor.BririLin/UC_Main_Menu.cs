/*
 * Provides a strip of seven image buttons that act as a menu, with one button at a time shown as
 * checked. Each button's Click is forwarded through the MenuClicked event, and callers select or
 * enable buttons either by EnumMenuName or by passing a button object, which GetMenuName maps to
 * its name. The field currentChecked holds the selected button: SetCheckState repaints every
 * button from its Enabled state and then gives the chosen one its focus image. The mouse-enter,
 * mouse-leave and enabled-changed handlers swap images only on buttons other than currentChecked.
 * MenuClicked handlers must be attached before Load, because Load copies the event's delegate onto
 * the buttons at that moment.
 */
using System;
using System.Windows.Forms;

using Common.Enum;

using Com.prinenor.BririLin.Properties;
using Com.prinenor.WinForms.UserControls;

namespace Com.prinenor.BririLin
{

    /// <summary>
    /// 菜单列表。
    /// </summary>
    public partial class UC_Main_Menu : UserControl
    {

        #region 事件

        #region 菜单点击 MenuClicked 事件(已完成)
        /// <summary>菜单已经被点击了。</summary>
        public event EventHandler MenuClicked;
        #endregion 菜单点击 MenuClicked 事件(已完成)

        #endregion 事件

        /// <summary>当前选中的菜单。</summary>
        private UC_MenuButton currentChecked = new UC_MenuButton();

        /// <summary>初始化实例。</summary>
        public UC_Main_Menu()
        {
            // InitializeComponent must run first so the seven button fields exist before any other
            // method touches them.
            InitializeComponent();
            // 选择双缓冲。
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer,
                true);
            // Applies the double-buffering styles just set, which cuts flicker when button images
            // are swapped.
            this.UpdateStyles();
        }

        /// <summary>获取菜单 - app 选项。</summary>
        /// <returns>菜单 - app 选项。</returns>
        public UC_MenuButton GetAppButton()
        {
            // Returns the live designer control, so a caller that sets its Enabled still triggers
            // menu_EnabledChanged and its image update.
            return menu_app;
        }

        /// <summary>获取菜单 - home 选项。</summary>
        /// <returns>菜单 - home 选项。</returns>
        public UC_MenuButton GetHomeButton()
        {
            // The home button is the menu_welcome field, which Load selects first.
            return menu_welcome;
        }

        /// <summary>控件载入。</summary>
        private void UC_Main_Menu_Load(object sender, EventArgs e)
        {
            // Inside the class MenuClicked is the delegate held at this moment, and delegates are
            // immutable, so only handlers subscribed before Load reach the buttons; if none were
            // subscribed, nothing is attached.
            menu_welcome.Click   += MenuClicked;
            menu_app.Click       += MenuClicked;
            menu_video.Click     += MenuClicked;
            menu_book.Click      += MenuClicked;
            menu_photo.Click     += MenuClicked;
            menu_contact.Click   += MenuClicked;
            menu_music.Click     += MenuClicked;
            // Every button starts enabled, so the welcome button gets its focus image and becomes
            // currentChecked.
            SetCheckState(EnumMenuName.WelcomeMenu, true);
        }

        /// <summary>获取菜单的名称。</summary>
        /// <param name="who">菜单对象。</param>
        /// <returns>菜单的名称。</returns>
        private EnumMenuName GetMenuName(object who)
        {
            // Any object that is not a UC_MenuButton, including null, falls to the final throw.
            if (who is UC_MenuButton)
            {
                UC_MenuButton pb = (UC_MenuButton)who;
                // Compares against each of the seven fields in turn; a UC_MenuButton that is none
                // of them, such as the placeholder currentChecked first holds, also throws.
                if (pb.Equals(menu_welcome))
                    return EnumMenuName.WelcomeMenu;
                else if (pb.Equals(menu_app))
                    return EnumMenuName.AppMenu;
                else if (pb.Equals(menu_video))
                    return EnumMenuName.VideoMenu;
                else if (pb.Equals(menu_book))
                    return EnumMenuName.BookMenu;
                else if (pb.Equals(menu_photo))
                    return EnumMenuName.PhotoMenu;
                else if (pb.Equals(menu_contact))
                    return EnumMenuName.ContactMenu;
                else if (pb.Equals(menu_music))
                    return EnumMenuName.MusicMenu;
                else
                    throw new Exception("不能识别的按钮。");
            }
            else
                throw new Exception("不能识别的按钮。");
        }

        /// <summary>设置菜单启用和禁用。</summary>
        /// <param name="who">菜单对象。</param>
        /// <param name="enabled">启用或禁用。</param>
        public void SetMenuEnable(object who, bool enabled)
        {
            // Throws through GetMenuName before any Enabled value changes if the object is not one
            // of the seven buttons.
            SetMenuEnable(GetMenuName(who), enabled);
        }

        /// <summary>设置菜单启用和禁用。</summary>
        /// <param name="who">菜单对象。</param>
        /// <param name="enabled">启用或禁用。</param>
        public void SetMenuEnable(EnumMenuName who, bool enabled)
        {
            // Changing Enabled to a new value raises EnabledChanged, so menu_EnabledChanged
            // repaints the button with its on or off image; setting the same value again raises
            // nothing.
            switch(who)
            {
                case EnumMenuName.WelcomeMenu:
                    menu_welcome.Enabled = enabled;
                    break;
                case EnumMenuName.AppMenu:
                    menu_app.Enabled = enabled;
                    break;
                case EnumMenuName.VideoMenu:
                    menu_video.Enabled = enabled;
                    break;
                case EnumMenuName.BookMenu:
                    menu_book.Enabled = enabled;
                    break;
                case EnumMenuName.PhotoMenu:
                    menu_photo.Enabled = enabled;
                    break;
                case EnumMenuName.ContactMenu:
                    menu_contact.Enabled = enabled;
                    break;
                case EnumMenuName.MusicMenu:
                    menu_music.Enabled = enabled;
                    break;
                default:
                    // Reached only by an EnumMenuName value outside the seven handled names.
                    throw new Exception("不能识别的按钮名称【" + who + "】。");
            }
        }

        /// <summary>设置菜单的选择状态。</summary>
        /// <param name="who">菜单对象。</param>
        /// <param name="checkState">是否被选择。</param>
        public void SetCheckState(object who, bool checkState)
        {
            // Lets a MenuClicked handler pass a clicked button straight in; anything else throws
            // before images change.
            SetCheckState(GetMenuName(who), checkState);
        }

        /// <summary>设置菜单的选择状态。</summary>
        /// <param name="who">菜单名称。</param>
        /// <param name="checkState">是否被选择。</param>
        public void SetCheckState(EnumMenuName who, bool checkState)
        {
            // Remembers the selected button so the default case can leave currentChecked as it was
            // on entry.
            UC_MenuButton last = currentChecked;
            // 设置全部菜单
            menu_welcome.Image  = menu_welcome.Enabled ? Resources.welcome_on : Resources.welcome_off;
            menu_app.Image      = menu_app.Enabled ? Resources.app_on : Resources.app_off;
            menu_video.Image    = menu_video.Enabled ? Resources.video_on : Resources.video_off;
            menu_book.Image     = menu_book.Enabled ? Resources.book_on : Resources.book_off;
            menu_photo.Image    = menu_photo.Enabled ? Resources.photo_on : Resources.photo_off;
            menu_contact.Image  = menu_contact.Enabled ? Resources.contacts_on : Resources.contacts_off;
            menu_music.Image    = menu_music.Enabled ? Resources.music_on : Resources.music_off;
            // 设置选择菜单
            switch (who)
            {
                // A disabled target gets no focus image and currentChecked keeps its previous
                // button, so that button still skips hover changes while showing its plain image.
                case EnumMenuName.WelcomeMenu:
                    if (menu_welcome.Enabled)
                    {
                        menu_welcome.Image = Resources.welcome_focus;
                        currentChecked = menu_welcome;
                    }
                    break;
                case EnumMenuName.AppMenu:
                    if (menu_app.Enabled)
                    {
                        menu_app.Image = Resources.app_focus;
                        currentChecked = menu_app;
                    }
                    break;
                case EnumMenuName.VideoMenu:
                    if (menu_video.Enabled)
                    {
                        menu_video.Image = Resources.video_focus;
                        currentChecked = menu_video;
                    }
                    break;
                case EnumMenuName.BookMenu:
                    if (menu_book.Enabled)
                    {
                        menu_book.Image = Resources.book_focus;
                        currentChecked = menu_book;
                    }
                    break;
                case EnumMenuName.PhotoMenu:
                    if (menu_photo.Enabled)
                    {
                        menu_photo.Image = Resources.photo_focus;
                        currentChecked = menu_photo;
                    }
                    break;
                case EnumMenuName.ContactMenu:
                    if (menu_contact.Enabled)
                    {
                        menu_contact.Image = Resources.contacts_focus;
                        currentChecked = menu_contact;
                    }
                    break;
                case EnumMenuName.MusicMenu:
                    if (menu_music.Enabled)
                    {
                        menu_music.Image = Resources.music_focus;
                        currentChecked = menu_music;
                    }
                    break;
                default:
                    // By this point all seven images have already been reset, so an unknown name
                    // throws with no button showing focus.
                    currentChecked = last;
                    throw new Exception("不能识别的按钮名称【" + who + "】。");
            }
        }

        /// <summary>菜单对象进入。</summary>
        private void menu_MouseEnter(object sender, EventArgs e)
        {
            // Events from anything other than a UC_MenuButton are ignored.
            UC_MenuButton pb = sender as UC_MenuButton;
            if (pb != null)
            {
                // The checked button keeps its focus image while hovered; before the first
                // SetCheckState, currentChecked is a separate instance, so no menu button matches
                // here.
                if (currentChecked.Equals(pb))
                    return;
                // A UC_MenuButton that is not one of the seven fields falls through every branch
                // and keeps its image.
                if (pb.Equals(menu_welcome))
                    pb.Image = Resources.welcome_hover;
                else if (pb.Equals(menu_app))
                    pb.Image = Resources.app_hover;
                else if (pb.Equals(menu_video))
                    pb.Image = Resources.video_hover;
                else if (pb.Equals(menu_book))
                    pb.Image = Resources.book_hover;
                else if (pb.Equals(menu_photo))
                    pb.Image = Resources.photo_hover;
                else if (pb.Equals(menu_contact))
                    pb.Image = Resources.contacts_hover;
                else if (pb.Equals(menu_music))
                    pb.Image = Resources.music_hover;
            }
        }

        /// <summary>菜单对象离开。</summary>
        private void menu_MouseLeave(object sender, EventArgs e)
        {
            UC_MenuButton pb = sender as UC_MenuButton;
            if (pb != null)
            {
                // Leaving the checked button keeps its focus image instead of reverting to the on
                // image.
                if (currentChecked.Equals(pb))
                    return;
                // Restores the on image, for example menu_book goes from book_hover back to
                // book_on.
                if (pb.Equals(menu_welcome))
                    pb.Image = Resources.welcome_on;
                else if (pb.Equals(menu_app))
                    pb.Image = Resources.app_on;
                else if (pb.Equals(menu_video))
                    pb.Image = Resources.video_on;
                else if (pb.Equals(menu_book))
                    pb.Image = Resources.book_on;
                else if (pb.Equals(menu_photo))
                    pb.Image = Resources.photo_on; 
                else if (pb.Equals(menu_contact))
                    pb.Image = Resources.contacts_on;
                else if (pb.Equals(menu_music))
                    pb.Image = Resources.music_on;
            }
        }

        /// <summary>菜单按钮是否为可用，设置样式。</summary>
        private void menu_EnabledChanged(object sender, EventArgs e)
        {
            UC_MenuButton pb = sender as UC_MenuButton;
            if (pb != null)
            {
                // When the checked button is disabled it keeps its focus image; other buttons
                // switch between on and off, for example disabling menu_video shows video_off.
                if (currentChecked.Equals(pb))
                    return;
                if (pb.Equals(menu_welcome))
                    pb.Image = pb.Enabled ? Resources.welcome_on : Resources.welcome_off;
                else if (pb.Equals(menu_app))
                    pb.Image = pb.Enabled ? Resources.app_on : Resources.app_off;
                else if (pb.Equals(menu_video))
                    pb.Image = pb.Enabled ? Resources.video_on : Resources.video_off;
                else if (pb.Equals(menu_book))
                    pb.Image = pb.Enabled ? Resources.book_on : Resources.book_off;
                else if (pb.Equals(menu_photo))
                    pb.Image = pb.Enabled ? Resources.photo_on : Resources.photo_off;
                else if (pb.Equals(menu_contact))
                    pb.Image = pb.Enabled ? Resources.contacts_on : Resources.contacts_off;
                else if (pb.Equals(menu_music))
                    pb.Image = pb.Enabled ? Resources.music_on : Resources.music_off;
            }
        }

    }
}
