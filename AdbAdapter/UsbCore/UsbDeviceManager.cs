using System.Collections.Generic;
using DeviceEnumeration;

namespace AdbAdapter.UsbCore
{
    /// <summary>
    /// USB设备列表，由DeviceScanner扫描并缓存
    /// </summary>
    public static class UsbDeviceManager
    {
        public enum DeviceChangeType
        {
            None, Inserted, Removed
        }

        public static void RefreshDevices()
        {
            DeviceScanner.RefreshDevices();
        }

        public static Device[] GetDevices()
        {
            return DeviceScanner.GetCachedDevices().ToArray();
        }

        /// <summary>
        /// 与缓存比较，返回新插入的设备，没有时返回拔出的设备
        /// </summary>
        public static List<Device> GetChangedDevices(ref DeviceChangeType changeType)
        {
            // Arrivals are checked first. Removals are queried only when nothing arrived, and None
            // means both lists were empty.
            List<Device> devices = DeviceScanner.GetDevices(DeviceScanner.RefreshMode.Arrived);
            changeType = DeviceChangeType.Inserted;
            if (devices.Count == 0)
            {
                devices = DeviceScanner.GetDevices(DeviceScanner.RefreshMode.Removed);
                changeType = devices.Count == 0 ? DeviceChangeType.None : DeviceChangeType.Removed;
            }
            return devices;
        }
    }
}
