namespace Com.prinenor.WinForms.UserControls.Properties
{
    /// <summary>
    /// 控件库的图片资源（Resources.resx；图片为空白占位）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Built on first use by ResourceManager and then reused for every lookup in this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // There is no lock here. Two threads reaching this first can each build a manager,
                // and the later assignment is the one kept.
                if (resourceMan == null)
                {
                    // The base name must equal the manifest name of the embedded Resources.resx,
                    // namespace included. If it does not, the first GetObject call throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("Com.prinenor.WinForms.UserControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// While this stays null, lookups use the thread's CurrentUICulture. The field is static,
        /// so setting it changes every image getter below for all callers.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each getter looks its key up on every access, and nothing is kept in this class. The key
        /// string decides the lookup, not the property name, so renaming a property alone changes
        /// nothing. A key must match its resx entry exactly, spelling and case included. A missing
        /// key gives null, and an entry that is not a Bitmap makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap ConnectPhonInfo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ConnectPhonInfo", resourceCulture); } }
        internal static System.Drawing.Bitmap bk_content_grid_title { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_content_grid_title", resourceCulture); } }
        /// <summary>
        /// The canel images are assigned to the four states of the cancel button in UC_Login's
        /// designer.
        /// </summary>
        internal static System.Drawing.Bitmap canel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("canel", resourceCulture); } }
        internal static System.Drawing.Bitmap canelclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("canelclick", resourceCulture); } }
        internal static System.Drawing.Bitmap caneldisable { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("caneldisable", resourceCulture); } }
        internal static System.Drawing.Bitmap canelhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("canelhover", resourceCulture); } }
        internal static System.Drawing.Bitmap cap { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cap", resourceCulture); } }
        internal static System.Drawing.Bitmap capclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("capclick", resourceCulture); } }
        internal static System.Drawing.Bitmap caphover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("caphover", resourceCulture); } }
        internal static System.Drawing.Bitmap checkbox_checked { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkbox_checked", resourceCulture); } }
        internal static System.Drawing.Bitmap checkbox_on { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("checkbox_on", resourceCulture); } }
        internal static System.Drawing.Bitmap conectdevice { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("conectdevice", resourceCulture); } }
        internal static System.Drawing.Bitmap conectdevice_disable { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("conectdevice_disable", resourceCulture); } }
        internal static System.Drawing.Bitmap conectdeviceclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("conectdeviceclick", resourceCulture); } }
        internal static System.Drawing.Bitmap conectdevicehover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("conectdevicehover", resourceCulture); } }
        internal static System.Drawing.Bitmap icon_sort_ascending { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_sort_ascending", resourceCulture); } }
        internal static System.Drawing.Bitmap loading1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading1", resourceCulture); } }
        /// <summary>
        /// The login images feed the login button in UC_Login's designer, and loginbackground is
        /// its BackgroundImage.
        /// </summary>
        internal static System.Drawing.Bitmap login { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("login", resourceCulture); } }
        internal static System.Drawing.Bitmap loginbackground { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginbackground", resourceCulture); } }
        internal static System.Drawing.Bitmap loginclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginclick", resourceCulture); } }
        internal static System.Drawing.Bitmap logindisable { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logindisable", resourceCulture); } }
        internal static System.Drawing.Bitmap loginhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loginhover", resourceCulture); } }
        internal static System.Drawing.Bitmap play_cli_btn_s1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_cli_btn_s1", resourceCulture); } }
        internal static System.Drawing.Bitmap qqService { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qqService", resourceCulture); } }
        internal static System.Drawing.Bitmap samemax { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("samemax", resourceCulture); } }
        internal static System.Drawing.Bitmap samerefish { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("samerefish", resourceCulture); } }
        internal static System.Drawing.Bitmap samerefishclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("samerefishclick", resourceCulture); } }
        internal static System.Drawing.Bitmap samerefishhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("samerefishhover", resourceCulture); } }
        internal static System.Drawing.Bitmap sammaxclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sammaxclick", resourceCulture); } }
        internal static System.Drawing.Bitmap sammaxhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sammaxhover", resourceCulture); } }
        internal static System.Drawing.Bitmap set { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("set", resourceCulture); } }
        internal static System.Drawing.Bitmap setclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setclick", resourceCulture); } }
        internal static System.Drawing.Bitmap sethover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sethover", resourceCulture); } }
        internal static System.Drawing.Bitmap spead { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("spead", resourceCulture); } }
        internal static System.Drawing.Bitmap speadclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("speadclick", resourceCulture); } }
        internal static System.Drawing.Bitmap speadhover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("speadhover", resourceCulture); } }
        internal static System.Drawing.Bitmap switch_device { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("switch_device", resourceCulture); } }
        internal static System.Drawing.Bitmap switch_device_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("switch_device_down", resourceCulture); } }
        internal static System.Drawing.Bitmap switch_device_hover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("switch_device_hover", resourceCulture); } }
        internal static System.Drawing.Bitmap thesame { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("thesame", resourceCulture); } }
        internal static System.Drawing.Bitmap thesameclick { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("thesameclick", resourceCulture); } }
        internal static System.Drawing.Bitmap thesamehover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("thesamehover", resourceCulture); } }
        internal static System.Drawing.Bitmap windows7loading { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("windows7loading", resourceCulture); } }
        internal static System.Drawing.Bitmap windowsxploading { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("windowsxploading", resourceCulture); } }
        internal static System.Drawing.Bitmap winloadcancel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("winloadcancel", resourceCulture); } }
        internal static System.Drawing.Bitmap winloadcancelcheck { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("winloadcancelcheck", resourceCulture); } }
    }
}
