using System.Drawing;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// DeviceList 中一行：设备、adb 状态和绘制区域
    /// </summary>
    public class DeviceConnectInfo
    {
        public Entity.DeviceEx PhoneDevice { get; set; }
        /// <summary>正在等待 Windows 安装驱动</summary>
        public bool IsInstallDriver { get; set; }
        /// <summary>已打开 USB 调试（adb 可见）</summary>
        public bool DebugOn { get; set; }
        /// <summary>adb 状态不是 offline</summary>
        public bool OnLine { get; set; }
        public bool SelectItem { get; set; }
        public bool SelectClickItem { get; set; }
        public Rectangle RectDrawAll { get; set; }
        public Rectangle RectDrawTitle { get; set; }
        public Rectangle RectDrawClick { get; set; }
    }
}
