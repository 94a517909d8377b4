using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AdbAdapter;
using Common;
using Entity;
using TianyiDAL;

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

        /// <summary>
        /// 已下载的驱动（本地表 PhoneDeviceDriver，DriverUpdateManager 写入）；没有时返回 null
        /// </summary>
        public PhoneDeviceDriver GetPhoneDeviceDriver(string deviceDriverId)
        {
            foreach (PhoneDeviceDriver driver in DriverUpdateManager.LoadDrivers())
            {
                if (string.Equals(driver.DeviceDriverID, deviceDriverId, StringComparison.OrdinalIgnoreCase))
                {
                    return driver;
                }
            }
            return null;
        }

        /// <summary>
        /// 上报不认识的设备（VID、PID、厂商、产品）
        /// </summary>
        public void UpLoadOnKonwPhone(DeviceEx device)
        {
            string result = "", error = "";
            HttpHelper.GetResponse(string.Format(EnumAndConsts.ParamUnknowCell, Config.GetObj.UnknowCellUrl, device.Vid, device.Pid,
                Uri.EscapeDataString(device.Manufacturer ?? ""), Uri.EscapeDataString(device.Product ?? "")), ref result, ref error);
        }
    }
}
