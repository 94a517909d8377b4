using System.Collections.Generic;
using System.Windows.Forms;
using AdbAdapter;
using Entity;

namespace TianyiBLL
{
    /// <summary>
    /// USB 设备：插入/拔出事件和设备列表（AdbAdapter.Usb 之上，设备转为 DeviceEx）
    /// </summary>
    public class BLLUSB
    {
        public delegate void DeviceInsetOrExtract(DeviceEx device);

        public static readonly BLLUSB Usb = new BLLUSB();

        public event DeviceInsetOrExtract USBInset;
        public event DeviceInsetOrExtract USBExtract;

        private readonly AdbAdapter.Usb m_Usb;

        private BLLUSB()
        {
            m_Usb = new AdbAdapter.Usb();
            m_Usb.DeviceInsert += (sender, e) => { if (USBInset != null) USBInset(ToDeviceEx(e.Device)); };
            m_Usb.DeviceExtract += (sender, e) => { if (USBExtract != null) USBExtract(ToDeviceEx(e.Device)); };
        }

        /// <summary>
        /// 主窗口收到的消息（WM_DEVICECHANGE 时重新扫描）
        /// </summary>
        public void WndProc(ref Message m)
        {
            m_Usb.WndProc(m);
        }

        public List<DeviceEx> GetDeviceList(bool refresh)
        {
            List<DeviceEx> list = new List<DeviceEx>();
            foreach (Device device in m_Usb.GetConnectedDevices(refresh))
            {
                list.Add(ToDeviceEx(device));
            }
            return list;
        }

        private static DeviceEx ToDeviceEx(Device device)
        {
            return new DeviceEx
            {
                SerialNumber = device.SerialNumber,
                Pid = device.Pid,
                Vid = device.Vid,
                Manufacturer = device.Manufacturer,
                Product = device.Product,
                Available = device.Available,
                IsValid = !string.IsNullOrEmpty(device.Vid) && !string.IsNullOrEmpty(device.Pid),
                DeviceDriverID = string.Format("VID_{0}&PID_{1}", device.Vid, device.Pid)
            };
        }
    }
}
