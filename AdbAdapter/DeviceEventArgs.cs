using System;

namespace AdbAdapter
{
    /// <summary>
    /// 设备插入或拔出
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        public Device Device { get; private set; }

        public DeviceEventArgs(Device device)
        {
            this.Device = device;
        }
    }
}
