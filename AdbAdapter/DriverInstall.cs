using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace AdbAdapter
{
    /// <summary>
    /// Installs an INF on Windows through SetupAPI and then refreshes drivers for matching USB
    /// devices.
    /// </summary>
    public class DriverInstall : IDriverInstall
    {
        private int lastErrorCode;

        /// <summary>
        /// Waits up to timeout milliseconds for pending device installs to finish and returns the
        /// native result.
        /// </summary>
        public uint WaiteWindowsInstallDevice(uint timeout)
        {
            return DriverNative.CMP_WaitNoPendingInstallEvents(timeout);
        }

        /// <summary>
        /// install usb driver
        /// </summary>
        /// <param name="path">inf path (e.g. androidWinUSB.inf)</param>
        /// <param name="pid">PID</param>
        /// <param name="vid">VID</param>
        /// <returns></returns>
        public bool Install(string path, string pid, string vid)
        {
            if (!File.Exists(path))
            {
                lastErrorCode = 4003;
                return false;
            }

            StringBuilder NewInfName = new StringBuilder(260);
            Int32 RequiredSize = 0;
            if (DriverNative.SetupCopyOEMInf(path, null, OemSourceMediaType.SPOST_PATH,
                    OemCopyStyle.SP_NON, NewInfName, 260, ref RequiredSize, null) != true)
            {
                Int32 ErrorCode = DriverNative.GetLastError();
                // 0x50 is treated as not a failure, so install carries on without changing
                // NewInfName.
                if (ErrorCode != 0x50)
                {
                    lastErrorCode = 4001;
                    return false;
                }
            }

            path = NewInfName.ToString();
            // The device's hardware id is built from vid and pid; with an empty vid no device is
            // updated.
            if (!String.IsNullOrEmpty(vid))
            {
                validateUsbDriver(path, string.Format(@"USB\VID_{0}&PID_{1}", vid, pid));
            }

            UpdateDriver();
            return true;
        }

        /// <summary>
        /// return the code of internal error.
        /// </summary>
        /// <returns></returns>
        public int GetLastErrorCode()
        {
            return lastErrorCode;
        }

        /// <summary>
        /// get the specified error description.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetErrorDesc(int code)
        {
            return AdbError.GetInstance().GetErrorDesc(code);
        }

        /// <summary>
        /// update mobile phone driver
        /// </summary>
        /// <returns></returns>
        public int UpdateDriver()
        {
            UInt32 DeviceIndex = 0;
            Int32 PropertyRegDataType = 0;
            Int32 BufferSize;
            Int32 RequiredSize = 0;
            BufferSize = 16 * 128;

            try
            {
                // Flag 4 asks only for devices that are present; -1 is the invalid handle value.
                IntPtr ptr = DriverNative.SetupDiGetClassDevs(0, "USB",IntPtr.Zero,4);
                if(ptr.ToInt64() != -1)
                {
                    IntPtr PropertyValueBuffer = Marshal.AllocHGlobal(BufferSize);
                    DriverNative.SP_DEVINFO_DATA devData;
                    Boolean Status;
                    do
                    {
                        // Reset on every pass, because each registry call writes the last property
                        // type into it.
                        PropertyRegDataType = 1;

                        //Enumerate the device information elements in a device information set
                        devData = new DriverNative.SP_DEVINFO_DATA();
                        devData.cbSize = (UInt32)Marshal.SizeOf(devData);
                        Status = DriverNative.SetupDiEnumDeviceInfo(ptr, DeviceIndex, ref devData);

                        if (Status == true)
                        {
                            if (DriverNative.SetupDiGetDeviceRegistryProperty(
                                    ptr,                    //device information set
                                    ref devData,           //device information element
                                    1,      //property (hardware id)
                                    ref PropertyRegDataType,     //property data type
                                    PropertyValueBuffer,  //property value
                                    BufferSize,           //size of buffer
                                    ref RequiredSize) == true)    //buffer size required       
                            {
                                //  Find the current status of the device instance
                                uint Status_StatusCode;
                                uint Status_Problem;

                                if (DriverNative.CM_Get_DevNode_Status(out Status_StatusCode, out Status_Problem, devData.DevInst, 0)             
                                        == 0)
                                {        
                                    if (DriverNative.SetupDiGetDeviceRegistryProperty(
                                            ptr,                    //device information set
                                            ref devData,           //device information element
                                            1,       //property (hardware id)
                                            ref PropertyRegDataType,     //property data type
                                            PropertyValueBuffer,  //property value
                                            BufferSize,           //size of buffer
                                            ref RequiredSize) == true)        //buffer size required

                                    {
                                        DriverNative.SetupDiGetDeviceRegistryProperty(ptr,
                                                                ref devData,
                                                                1,
                                                                ref PropertyRegDataType,
                                                                PropertyValueBuffer,
                                                                BufferSize,
                                                                ref RequiredSize);
                                    }
                                }

                            }

                            // The index only moves on after a successful enumeration; the loop
                            // ends at the first index that fails.
                            DeviceIndex = DeviceIndex + 1;
                        }

                    } while (Status == true);

                    DriverNative.SetupDiDestroyDeviceInfoList(ptr);
                    Marshal.FreeHGlobal(PropertyValueBuffer);
                }
            }
            catch (Exception ex)
            {
                return -1;
            }
            return 0;
        }

        public DriverInstall()
        {
        }

        /// <summary>
        /// update the driver of the plug and play devices matching the given hardware id
        /// with the specified inf file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        private int validateUsbDriver(string path,string pid)
        {
            bool needsReboot = false;

            StringBuilder fullInfName = new StringBuilder(0x0400);
            StringBuilder lpFilePart= new StringBuilder(0x0400);

            try
            {
                //used to validate inf path
                UInt32 dwRet = DriverNative.GetFullPathName(path, 0x0400, fullInfName, lpFilePart);
                if (dwRet != 0)
                {
                    //  Update Driver for any PnP device being used by this installation
                    DriverNative.UpdateDriverForPlugAndPlayDevices(IntPtr.Zero, pid, fullInfName.ToString(), 1, out needsReboot);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
            return 0;
        }
    }
}
