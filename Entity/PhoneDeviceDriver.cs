namespace Entity
{
    /// <summary>
    /// 手机驱动
    /// </summary>
    public class PhoneDeviceDriver
    {
        /// <summary>VID_xxxx&amp;PID_xxxx</summary>
        public string DeviceDriverID { get; set; }
        public string DownURL { get; set; }
        public string SavePath { get; set; }
        public int DownLoadStatus { get; set; }
    }
}
