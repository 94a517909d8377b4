namespace Com.prinenor.BririLin.Properties
{
    /// <summary>
    /// 主程序的图片资源（Resources.resx；图片为空白占位）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on the first read of ResourceManager and then reused for every image lookup in
        /// this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null unless Culture is set. While it is null, each lookup uses the current UI culture of
        /// the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The base name must match the manifest name of the embedded .resx: the default namespace,
        /// the folder and the file name. A wrong name does not fail here. It fails on the first
        /// GetObject call with MissingManifestResourceException.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Com.prinenor.BririLin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The field behind this is static, so setting it changes every later image lookup in this
        /// class on every thread. It has to be set before the first image is read for that read to
        /// use it.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Every property below uses the same pattern. The string passed to GetObject is the
        /// resource key and must equal the .resx entry name, including case. Renaming the property
        /// does not rename the key. If no entry with that key is found after culture fallback,
        /// GetObject returns null and the cast passes the null through, so callers must handle
        /// null. If the entry exists but holds something other than a Bitmap, the cast throws
        /// InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap addmusicclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("addmusicclick", resourceCulture); } }
        /// <summary>
        /// The lookup tries the requested culture first, then its parent cultures, then the neutral
        /// resources in this assembly. A localized satellite only needs the keys it overrides.
        /// </summary>
        internal static System.Drawing.Bitmap addmusicoff { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("addmusicoff", resourceCulture); } }
        internal static System.Drawing.Bitmap addmusicon { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("addmusicon", resourceCulture); } }
        internal static System.Drawing.Bitmap app_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("app_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap app_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("app_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap app_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("app_off", resourceCulture); } }
        internal static System.Drawing.Bitmap app_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("app_on", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_content_grid_title { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_content_grid_title", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_content_toolbar { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_content_toolbar", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_content_toolbar_search { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_content_toolbar_search", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_grid_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_grid_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_splitter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_splitter", resourceCulture); } }
        internal static System.Drawing.Bitmap book_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap book_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap book_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_off", resourceCulture); } }
        internal static System.Drawing.Bitmap book_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_on", resourceCulture); } }
        /// <summary>
        /// Keys are matched case-sensitively, so the capitals in btnScanR_Click and btnScanR_Hover
        /// are part of the key.
        /// </summary>
        internal static System.Drawing.Bitmap btnScanR_Click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btnScanR_Click", resourceCulture); } }
        internal static System.Drawing.Bitmap btnScanR_Hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btnScanR_Hover", resourceCulture); } }
        /// <summary>
        /// btn_Dis, btndis, btn_disHover, btn_disClickr, btndichover and btndisclick are all
        /// distinct keys. Because case and underscores count, a missing one never falls back to a
        /// similarly named one. It just returns null.
        /// </summary>
        internal static System.Drawing.Bitmap btn_Dis { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_Dis", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_Scan_C_CHover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_Scan_C_CHover", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_Scan_C_Click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_Scan_C_Click", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_cancel_task_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_cancel_task_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_cancel_task_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_cancel_task_on", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_content_toolbar_search_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_content_toolbar_search_off", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_disClickr { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_disClickr", resourceCulture); } }
        internal static System.Drawing.Bitmap btn_disHover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_disHover", resourceCulture); } }
        internal static System.Drawing.Bitmap btndichover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btndichover", resourceCulture); } }
        internal static System.Drawing.Bitmap btndis { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btndis", resourceCulture); } }
        internal static System.Drawing.Bitmap btndisclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btndisclick", resourceCulture); } }
        internal static System.Drawing.Bitmap calrobex_title { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calrobex_title", resourceCulture); } }
        internal static System.Drawing.Bitmap checkbox_checked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkbox_checked", resourceCulture); } }
        internal static System.Drawing.Bitmap checkbox_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkbox_on", resourceCulture); } }
        internal static System.Drawing.Bitmap close { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close", resourceCulture); } }
        internal static System.Drawing.Bitmap close_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_down", resourceCulture); } }
        internal static System.Drawing.Bitmap close_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap connection_error { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("connection_error", resourceCulture); } }
        internal static System.Drawing.Bitmap contacts_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contacts_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap contacts_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contacts_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap contacts_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contacts_off", resourceCulture); } }
        internal static System.Drawing.Bitmap contacts_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contacts_on", resourceCulture); } }
        internal static System.Drawing.Bitmap databackground { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("databackground", resourceCulture); } }
        internal static System.Drawing.Bitmap deleteclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("deleteclick", resourceCulture); } }
        internal static System.Drawing.Bitmap deleteoff { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("deleteoff", resourceCulture); } }
        internal static System.Drawing.Bitmap deleteon { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("deleteon", resourceCulture); } }
        internal static System.Drawing.Bitmap download { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("download", resourceCulture); } }
        internal static System.Drawing.Bitmap downloading { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("downloading", resourceCulture); } }
        internal static System.Drawing.Bitmap error_msgback { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error_msgback", resourceCulture); } }
        internal static System.Drawing.Bitmap exclusiveapp { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exclusiveapp", resourceCulture); } }
        internal static System.Drawing.Bitmap exportclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exportclick", resourceCulture); } }
        internal static System.Drawing.Bitmap exportoff { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exportoff", resourceCulture); } }
        internal static System.Drawing.Bitmap exporton { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exporton", resourceCulture); } }
        /// <summary>
        /// The digits in these three keys are part of the key text. Changing them here without
        /// changing the .resx makes the getter return null.
        /// </summary>
        internal static System.Drawing.Bitmap expression100 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("expression100", resourceCulture); } }
        internal static System.Drawing.Bitmap expression70 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("expression70", resourceCulture); } }
        internal static System.Drawing.Bitmap expression70_99 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("expression70_99", resourceCulture); } }
        internal static System.Drawing.Bitmap goback { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goback", resourceCulture); } }
        internal static System.Drawing.Bitmap goback_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goback_hover", resourceCulture); } }
        /// <summary>
        /// This key is looked up exactly as written. It must stay in step with the entry name in
        /// the .resx, not with the neighbouring goback names.
        /// </summary>
        internal static System.Drawing.Bitmap gobanc_click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gobanc_click", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_app { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_app", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_book { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_book", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_link_rightArrow { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_link_rightArrow", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_photo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_photo", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_video { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_video", resourceCulture); } }
        internal static System.Drawing.Bitmap installphone { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("installphone", resourceCulture); } }
        internal static System.Drawing.Bitmap label_title_storageInfo_legend { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("label_title_storageInfo_legend", resourceCulture); } }
        internal static System.Drawing.Bitmap line { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("line", resourceCulture); } }
        internal static System.Drawing.Bitmap loading { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading", resourceCulture); } }
        internal static System.Drawing.Bitmap loadingrun { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loadingrun", resourceCulture); } }
        internal static System.Drawing.Bitmap login { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("login", resourceCulture); } }
        internal static System.Drawing.Bitmap loginclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginclick", resourceCulture); } }
        internal static System.Drawing.Bitmap loginhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginhover", resourceCulture); } }
        internal static System.Drawing.Bitmap loginout { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginout", resourceCulture); } }
        internal static System.Drawing.Bitmap mainrefresh { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("mainrefresh", resourceCulture); } }
        internal static System.Drawing.Bitmap mainrefreshing { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("mainrefreshing", resourceCulture); } }
        internal static System.Drawing.Bitmap managersdcard { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("managersdcard", resourceCulture); } }
        internal static System.Drawing.Bitmap managersdcardclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("managersdcardclick", resourceCulture); } }
        internal static System.Drawing.Bitmap managersdcardhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("managersdcardhover", resourceCulture); } }
        internal static System.Drawing.Bitmap max { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("max", resourceCulture); } }
        internal static System.Drawing.Bitmap max_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("max_down", resourceCulture); } }
        internal static System.Drawing.Bitmap max_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("max_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap min { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("min", resourceCulture); } }
        internal static System.Drawing.Bitmap min_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("min_down", resourceCulture); } }
        internal static System.Drawing.Bitmap min_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("min_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap minusbox { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minusbox", resourceCulture); } }
        internal static System.Drawing.Bitmap msm { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("msm", resourceCulture); } }
        internal static System.Drawing.Bitmap msmclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("msmclick", resourceCulture); } }
        internal static System.Drawing.Bitmap msmhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("msmhover", resourceCulture); } }
        internal static System.Drawing.Bitmap music_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("music_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap music_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("music_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap music_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("music_off", resourceCulture); } }
        internal static System.Drawing.Bitmap music_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("music_on", resourceCulture); } }
        internal static System.Drawing.Bitmap next_click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_click", resourceCulture); } }
        internal static System.Drawing.Bitmap next_disable { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_disable", resourceCulture); } }
        /// <summary>
        /// next_foucs and next_nomal are looked up exactly as spelled. Correcting the spelling in
        /// only one place, here or in the .resx, makes the getter return null.
        /// </summary>
        internal static System.Drawing.Bitmap next_foucs { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_foucs", resourceCulture); } }
        internal static System.Drawing.Bitmap next_nomal { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_nomal", resourceCulture); } }
        /// <summary>
        /// normal, normal_down and normal_hover are three independent entries. One being absent
        /// does not affect loading the other two.
        /// </summary>
        internal static System.Drawing.Bitmap normal { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("normal", resourceCulture); } }
        internal static System.Drawing.Bitmap normal_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("normal_down", resourceCulture); } }
        internal static System.Drawing.Bitmap normal_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("normal_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap panel_title_text_storageSpace { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("panel_title_text_storageSpace", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_off", resourceCulture); } }
        internal static System.Drawing.Bitmap photo_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo_on", resourceCulture); } }
        internal static System.Drawing.Bitmap plusbox { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("plusbox", resourceCulture); } }
        internal static System.Drawing.Bitmap progressbar { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("progressbar", resourceCulture); } }
        internal static System.Drawing.Bitmap qqService { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qqService", resourceCulture); } }
        /// <summary>
        /// The refish keys must match the .resx entry names character for character. They are not
        /// matched against the refresh-style names used elsewhere, such as mainrefresh.
        /// </summary>
        internal static System.Drawing.Bitmap refishclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refishclick", resourceCulture); } }
        internal static System.Drawing.Bitmap refishoff { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refishoff", resourceCulture); } }
        internal static System.Drawing.Bitmap refishon { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refishon", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_bg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_bg", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_cuttle_click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_cuttle_click", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_cuttle_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_cuttle_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_develop_click { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_develop_click", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_develop_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_develop_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_icon_app { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_icon_app", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_icon_chip { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_icon_chip", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_icon_clean { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_icon_clean", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_icon_info { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_icon_info", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_line { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_line", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_clb { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_clb", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_crb { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_crb", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_l { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_l", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_m { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_m", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_r { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_r", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_ylbg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_ylbg", resourceCulture); } }
        internal static System.Drawing.Bitmap scan_main_yrbg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan_main_yrbg", resourceCulture); } }
        /// <summary>
        /// summery_dropdown, title_blackground, top_seach and upddate_info are matched literally.
        /// Any edit to these strings has to be mirrored in the .resx entry names.
        /// </summary>
        internal static System.Drawing.Bitmap summery_dropdown { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("summery_dropdown", resourceCulture); } }
        internal static System.Drawing.Bitmap tianyi_logo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tianyi_logo", resourceCulture); } }
        internal static System.Drawing.Bitmap title_blackground { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_blackground", resourceCulture); } }
        internal static System.Drawing.Bitmap title_image { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("title_image", resourceCulture); } }
        internal static System.Drawing.Bitmap top_left_bg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top_left_bg", resourceCulture); } }
        internal static System.Drawing.Bitmap top_middle_bg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top_middle_bg", resourceCulture); } }
        internal static System.Drawing.Bitmap top_right_bg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top_right_bg", resourceCulture); } }
        internal static System.Drawing.Bitmap top_seach { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("top_seach", resourceCulture); } }
        internal static System.Drawing.Bitmap upddate_info { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upddate_info", resourceCulture); } }
        /// <summary>
        /// The key is case-sensitive, so usbDebug and usbdebug would be different entries.
        /// </summary>
        internal static System.Drawing.Bitmap usbDebug { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("usbDebug", resourceCulture); } }
        internal static System.Drawing.Bitmap video_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("video_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap video_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("video_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap video_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("video_off", resourceCulture); } }
        internal static System.Drawing.Bitmap video_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("video_on", resourceCulture); } }
        internal static System.Drawing.Bitmap welcome_focus { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("welcome_focus", resourceCulture); } }
        internal static System.Drawing.Bitmap welcome_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("welcome_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap welcome_off { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("welcome_off", resourceCulture); } }
        internal static System.Drawing.Bitmap welcome_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("welcome_on", resourceCulture); } }
    }
}
