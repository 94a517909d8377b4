using Communication;
using Entity;

namespace TianyiBLL
{
    /// <summary>
    /// 当前连接的手机
    /// </summary>
    public static class CurrentDeviceDetailInfo
    {
        /// <summary>adb 序列号</summary>
        public static string DeviceNumber { get; set; }
        public static string Pid { get; set; }
        public static string Vid { get; set; }
        public static PhoneInfo PhoneDetailInfo { get; set; }
        /// <summary>手机内存剩余（字节）</summary>
        public static long FreePhone { get; set; }
        /// <summary>SD 卡剩余（字节）</summary>
        public static long FreeSDCard { get; set; }
        public static SendToCoundaemomApps CoundaemomApps { get; set; }

        public static readonly SortConnectPhone ShortConect = new SortConnectPhone();
        public static readonly LongConnectPhone LongConect = new LongConnectPhone();

        /// <summary>
        /// 断开后清除手机信息（两个连接对象保留，可再次使用）
        /// </summary>
        public static void ClearDeviceInfo()
        {
            DeviceNumber = null;
            Pid = null;
            Vid = null;
            PhoneDetailInfo = null;
            FreePhone = 0;
            FreeSDCard = 0;
            CoundaemomApps = null;
        }
    }
}
