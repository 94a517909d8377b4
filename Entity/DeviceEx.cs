namespace Entity
{
    /// <summary>
    /// 设备信息（USB扫描或adb列出的手机）
    /// </summary>
    public class DeviceEx
    {
        public string SerialNumber { get; set; }
        public string Pid { get; set; }
        public string Vid { get; set; }
        public string Manufacturer { get; set; }
        public string Product { get; set; }
        public bool Available { get; set; }
        /// <summary>
        /// 是否为可识别的设备（有VID/PID或序列号）
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 设备驱动标识（VID_PID）
        /// </summary>
        public string DeviceDriverID { get; set; }
    }

    /// <summary>
    /// 设备状态（写入 SystemInfo.Status）
    /// </summary>
    public enum DeviceStatus
    {
        offline = 5
    }
}
