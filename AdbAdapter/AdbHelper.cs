/*
 * Runs an adb executable from the application folder to list devices, manage packages, start
 * activities, services and broadcasts, and forward ports, and it also watches for USB device
 * changes. Each AdbHelper command builds an argument string and runs it through adbCommand, which
 * starts the process with redirected pipes and a timeout. The command then checks the returned
 * text for success or failure markers, and on failure it sets errCode and passes the text to
 * AdbError. Every install method goes through InstallApkFile and differs only in the reinstall,
 * SD-card and timeout arguments. ScreenSyncUtility holds byte helpers for adb socket requests and
 * replies, and Usb turns device-change window messages into insert and extract events raised on a
 * background thread.
 */
namespace AdbAdapter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;

    public partial class AdbHelper : IAdbHelper
    {
        /// <summary>
        /// Shared instance handed out by GetInstance. GetNewInstance builds independent instances,
        /// each with its own errCode.
        /// </summary>
        private static AdbHelper adbHelper = new AdbHelper();
        /// <summary>
        /// Holds the code of the most recent failure. Nothing resets it after a success, so read it
        /// only after a method has returned false.
        /// </summary>
        private int errCode;
        private string exePath;
        private string send_server;
        private string stop_server;
        private int TIMEOUT;


        private AdbHelper() : this("default")
        {
        }

        private AdbHelper(string tmpName)
        {
            this.send_server = "start-server";
            this.stop_server = "kill-server";
            // Resolved against the application base directory. If the file is absent, adbCommand
            // returns null and every command fails.
            this.exePath = string.Format(@"{0}adb-410.exe", AppDomain.CurrentDomain.BaseDirectory);
            // 20000 ms is the default timeout for every command and the threshold InstallApkFile
            // compares against.
            this.TIMEOUT = 20000;
            this.errCode = 0;
        }

        public static AdbHelper GetNewInstance(int count)
        {
            return new AdbHelper(string.Format("Tester{0}", count));
        }

        public static AdbHelper GetInstance()
        {
            return adbHelper;
        }

        /// <summary>
        /// Returns null when adb could not be run at all; otherwise AdbUtility parses the device
        /// list out of the text.
        /// </summary>
        public string[] GetDevices()
        {
            string arguments = "devices";
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return null;
            }
            return AdbUtility.Decode_Adb_Devices(output);
        }

        public bool AppIsExist(string serialName, string name)
        {
            // The package name is passed to pm as a filter, and Decode_Adb_AppIsExist decides from
            // the listing whether the package is present.
            string arguments = string.Format("-s {0} shell pm list packages {1}", serialName, name);
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            if (!AdbUtility.Decode_Adb_AppIsExist(output))
            {
                // 1000 marks failures reported in adb or device output. 999 marks local file or
                // exception failures in InstallApkFile.
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            return true;
        }

        public bool StartApp(string serialName, string name)
        {
            string arguments = string.Format("-s {0} shell am start -n {1}", serialName, name);
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            // am start can print its error without adb failing, so failure is detected by looking
            // for these markers in the output text.
            if (output.Contains("Error:") || output.Contains("Activity class"))
            {
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            return true;
        }

        public bool BroadcastStringMsgToAction(string serialName, string acitonName, string param, string msg)
        {
            string arguments = string.Format("-s {0} shell am broadcast -a {1} -e {2} {3}", new object[] { serialName, acitonName, param, msg });
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            // A broadcast that completes with result=0 and no data is treated the same as an
            // explicit error.
            if (output.Contains("Error:") || output.Contains("Broadcast completed: result=0, data=null"))
            {
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            return true;
        }

        public bool StartAppServer(string serialName, string name)
        {
            string arguments = string.Format("-s {0} shell am startservice -n {1}", serialName, name);
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            // Uses the same failure markers as StartApp because the output format for a missing
            // component is checked the same way.
            if (output.Contains("Error:") || output.Contains("Activity class"))
            {
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            return true;
        }

        public bool KillApp(string serialName, string name)
        {
            string arguments = string.Format("-s {0} shell am force-stop {1}", serialName, name);
            string output = adbCommand(arguments, this.TIMEOUT);
            // force-stop prints nothing when it succeeds, so only an exactly empty result counts
            // as success. Any text fails, including the timeout marker from adbCommand, and so
            // does null.
            if (output == "")
            {
                return true;
            }
            this.errCode = 1000;
            if (output == null)
            {
                AdbError.GetInstance().AndroidError("");
            }
            else
            {
                AdbError.GetInstance().AndroidError(output);
            }
            return false;
        }

        public bool OpenPipe(string serialName, string hostPort, string devicePort)
        {
            string arguments = string.Format("-s {0} forward {1} {2}", serialName, hostPort, devicePort);
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            // Two known adb forward failures are checked separately. Any other output is taken as
            // success.
            if (output.Contains("error: device not found"))
            {
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            if (output.Contains("cannot bind to socket"))
            {
                this.errCode = 1000;
                AdbError.GetInstance().AndroidError(output);
                return false;
            }
            Thread.Sleep(200);
            return true;
        }

        /// <summary>
        /// Passes TIMEOUT itself, which is not below TIMEOUT, so InstallApkFile keeps the fixed
        /// 20000 ms limit instead of scaling it by file size.
        /// </summary>
        public bool InstallDemon(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, false, false, this.TIMEOUT, ref outString))
                {
                    return false;
                }
                // InstallApkFile returns true even when adb reported a failure, so the install
                // text must still be decoded here.
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Passing -1 makes InstallApkFile derive the timeout from the APK size, with a minimum of
        /// 45 s.
        /// </summary>
        public bool Install(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, false, false, -1, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when adb root printed nothing; null or any message gives false.
        /// </summary>
        private bool RunRootCmd(string serialNumber)
        {
            string arguments = string.Format("-s {0} root", serialNumber);
            string output = adbCommand(arguments, this.TIMEOUT);
            if (output == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(output))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as InstallDemon but with reinstall set, which adds -r to the install command.
        /// </summary>
        public bool ReInstallDemon(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, true, false, this.TIMEOUT, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ReInstall(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, true, false, -1, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as InstallDemon but with sdInstall set, which adds the -s install option.
        /// </summary>
        public bool Install2SDDemon(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, false, true, this.TIMEOUT, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Install2SD(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, false, true, -1, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets both flags, giving install -r -s, with the fixed timeout.
        /// </summary>
        public bool ReInstall2SDDemon(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, true, true, this.TIMEOUT, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ReInstall2SD(string serialNumber, string apkFile)
        {
            try
            {
                this.RunRootCmd(serialNumber);
                string outString = string.Empty;
                if (!this.InstallApkFile(apkFile, serialNumber, true, true, -1, ref outString))
                {
                    return false;
                }
                if (!AdbUtility.Decode_Adb_Install(outString))
                {
                    this.errCode = 1000;
                    AdbError.GetInstance().AndroidError(outString);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Uninstall(string serialNumber, string package)
        {
            string arguments = string.Format("-s {0} uninstall {1}", serialNumber, package);
            string output = adbCommand(arguments, this.TIMEOUT);
            // Success requires the word Success in adb's reply; a null result, a timeout or any
            // other text is reported as a failure.
            if ((output != null) && output.Contains("Success"))
            {
                return true;
            }
            this.errCode = 1000;
            AdbError.GetInstance().AndroidError(output);
            return false;
        }

        public bool UnistallKeepUserdata(string serialNumber, string package)
        {
            // The -k option asks the uninstall to keep the app's data and cache directories.
            string arguments = string.Format("-s {0} uninstall -k {1}", serialNumber, package);
            string output = adbCommand(arguments, this.TIMEOUT);
            if ((output != null) && output.Contains("Success"))
            {
                return true;
            }
            this.errCode = 1000;
            AdbError.GetInstance().AndroidError(output);
            return false;
        }

        public void AdbServerKill()
        {
            adbCommand(this.stop_server, this.TIMEOUT);
        }

        /// <summary>
        /// Kills and then starts the server, and returns true whatever either command produced.
        /// </summary>
        public bool RestartAdb()
        {
            adbCommand(this.stop_server, this.TIMEOUT);
            adbCommand(this.send_server, this.TIMEOUT);
            return true;
        }

        public bool AdbServerStart()
        {
            adbCommand(this.send_server, this.TIMEOUT);
            return true;
        }

        /// <summary>
        /// Builds the install command, picks a timeout and stores adb's raw reply in result. It
        /// returns false only for a missing or unreadable file or an exception. Example: reinstall
        /// and sdInstall both true with serial SERIAL give -s SERIAL install -r -s "app.apk"
        /// followed by a space, where the first -s selects the device and the second is the install
        /// option.
        /// </summary>
        private bool InstallApkFile(string file, string serialNumber, bool reinstall, bool sdInstall, int timeOut, ref string result)
        {
            if (!File.Exists(file))
            {
                this.errCode = 999;
                AdbError.GetInstance().ExceptionError("安装的APK文件不存在");
                return false;
            }
            try
            {
                string arguments = "-s " + serialNumber + " install";
                if (reinstall)
                {
                    arguments = arguments + " -r";
                }
                if (sdInstall)
                {
                    arguments = arguments + " -s";
                }
                arguments = arguments + " \"" + file + "\" ";
                // Only timeouts below the 20000 ms default are replaced by a size-based value. The
                // Demon variants pass exactly TIMEOUT and keep it.
                if (timeOut < this.TIMEOUT)
                {
                    long length = 0L;
                    try
                    {
                        FileInfo info = new FileInfo(file);
                        length = info.Length;
                    }
                    catch (Exception)
                    {
                        this.errCode = 999;
                        AdbError.GetInstance().ExceptionError("安装安装的APK文件读取出错");
                        return false;
                    }
                    // Uses decimal megabytes with integer division. A 25,000,000-byte file gives
                    // 25 MB, 250 s and 250000 ms. A 3,000,000-byte file gives 30 s, which is
                    // raised to 45 s, so 45000 ms.
                    int megabytes = (int) (length / 1000000L);
                    // Ten seconds per megabyte.
                    int seconds = megabytes * 10;
                    if (seconds < 45)
                    {
                        seconds = 45;
                    }
                    timeOut = seconds * 1000;
                }
                // result may be null or the timeout marker text; the method still returns true,
                // and callers judge the text with Decode_Adb_Install.
                result = adbCommand(arguments, timeOut);
            }
            catch (Exception exception)
            {
                this.errCode = 999;
                AdbError.GetInstance().ExceptionError(exception.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for empty arguments, a missing adb executable, a failed start or any
        /// exception. On a normal exit it returns stdout, or stderr when stdout is empty.
        /// </summary>
        private string adbCommand(string arguments, int timeoutMillisecond)
        {
            string result;
            if (string.IsNullOrEmpty(arguments))
            {
                return null;
            }
            if (!File.Exists(this.exePath))
            {
                return null;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(this.exePath, arguments)
                {
                    ErrorDialog = false,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                Process process = new Process
                {
                    StartInfo = info
                };
                if (!process.Start())
                {
                    return null;
                }
                int lineCount = 0;
                string text = "";
                // Both pipes are drained while the process runs, so a long output cannot fill a
                // pipe and hold the process; the lines are taken from the drained text once it
                // exits. On timeout the method returns the text "command timeout" rather than
                // null, so callers that only check for null treat it as ordinary output.
                System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                if (process.WaitForExit(timeoutMillisecond))
                {
                    StringReader reader = new StringReader(output.Result);
                    do
                    {
                        if (reader.Peek() < 0)
                        {
                            if (string.IsNullOrEmpty(text))
                            {
                                text = reader.ReadToEnd();
                            }
                            break;
                        }
                        text = text + reader.ReadLine() + "\r\n";
                        lineCount++;
                    }
                    while (lineCount <= 100);
                    // Commands that write only to stderr still return their message, which the
                    // callers' marker checks can then match.
                    if (string.IsNullOrEmpty(text))
                    {
                        text = error.Result;
                    }
                    process.Close();
                    return text;
                }
                // Reached when the process has not exited within the timeout.
                result = "command timeout";
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        public void Close()
        {
            adbCommand(this.stop_server, this.TIMEOUT);
        }

        /// <summary>
        /// Meaningful only after a call has failed, because the code is not cleared by later
        /// successes.
        /// </summary>
        public int GetLastErrorCode()
        {
            return this.errCode;
        }

        public string GetErrorDesc(int code)
        {
            return AdbError.GetInstance().GetErrorDesc(code);
        }
    }

    /// <summary>
    /// Helpers for speaking adb's host protocol over a socket and reading binary replies.
    /// </summary>
    public class ScreenSyncUtility
    {
        public static byte[] FromAdbRequest(string cmd)
        {
            // adb frames a request as four hex digits of length followed by the text. host:version
            // has 12 characters, so it becomes 000Chost:version. The length is cast to short and
            // formatted in uppercase hex.
            short length = (short)cmd.Length;
            string request = string.Format("{0}{1}", length.ToString("X").PadLeft(4, '0'), cmd);
            return System.Text.Encoding.ASCII.GetBytes(request);
        }

        public static bool Success(byte[] reply)
        {
            if (reply.Length < 4)
            {
                return false;
            }
            // adb replies begin with the four ASCII bytes OKAY on success; any shorter reply is a
            // failure.
            return reply[0] == 'O' && reply[1] == 'K' && reply[2] == 'A' && reply[3] == 'Y';
        }

        public static int GetHeaderSize(int nVersion)
        {
            // Version 1 maps to 48 and version 0x10 maps to 12; every other version returns 0.
            switch (nVersion)
            {
                case 1:
                    return 48;

                case 0x10:
                    return 12;
            }
            return 0;
        }

        public static int GetLittleEndianInt(byte[] buffer, int index)
        {
            // Returns -1 when fewer than four bytes remain from index, so callers cannot tell that
            // case from a stored value of -1.
            if (buffer.Length < index + 4)
            {
                return -1;
            }
            // Bytes 0x10 0x00 0x00 0x00 give 16, because the least significant byte comes first.
            return buffer[index] + (buffer[index + 1] << 8) + (buffer[index + 2] << 16) + (buffer[index + 3] << 24);
        }

        public static int ReverseBytes(int big)
        {
            int byte3 = (big >> 24) & 0xff;
            int byte2 = (big >> 16) & 0xff;
            int byte1 = (big >> 8) & 0xff;
            int byte0 = big & 0xff;
            // Swaps byte order, so 0x12345678 becomes 0x78563412.
            return (byte0 << 24) + (byte1 << 16) + (byte2 << 8) + byte3;
        }
    }

    /// <summary>
    /// Turns WM_DEVICECHANGE messages passed to WndProc into DeviceInsert and DeviceExtract events.
    /// Device lists come from UsbCore.UsbDeviceManager.
    /// </summary>
    public class Usb : IUsb
    {
        private object getConnectedDevicesLock = new object();
        public event EventHandler<DeviceEventArgs> DeviceInsert;
        public event EventHandler<DeviceEventArgs> DeviceExtract;
        private int errCode;
        private Thread refreshThread;
        /// <summary>
        /// True when no refresh pass is running, so the next message starts one. While a pass runs,
        /// WndProc sets it again to request another loop iteration.
        /// </summary>
        private bool needRefresh = true;


        public Usb()
        {
            // Takes an initial device snapshot so that later change queries have something to
            // compare against.
            UsbCore.UsbDeviceManager.RefreshDevices();
        }

        public Device[] GetConnectedDevices(bool refresh)
        {
            if (refresh)
            {
                UsbCore.UsbDeviceManager.RefreshDevices();
            }
            return UsbCore.UsbDeviceManager.GetDevices();
        }

        /// <summary>
        /// Runs on the background thread. Each iteration clears needRefresh and then queries the
        /// changes, so a message arriving during a pass causes one more pass. Exceptions from the
        /// query or from event handlers are swallowed. After the loop, needRefresh is set back to
        /// true so the next message starts a new thread.
        /// </summary>
        public void DeviceChanged(object sender)
        {
            while (needRefresh)
            {
                lock (getConnectedDevicesLock)
                {
                    needRefresh = false;
                }
                try
                {
                    UsbCore.UsbDeviceManager.DeviceChangeType changeType = UsbCore.UsbDeviceManager.DeviceChangeType.None;
                    List<Device> devices = UsbCore.UsbDeviceManager.GetChangedDevices(ref changeType);
                    if (changeType == UsbCore.UsbDeviceManager.DeviceChangeType.Inserted)
                    {
                        if (devices != null)
                        {
                            foreach (Device device in devices)
                            {
                                // Events are raised on the background thread, so handlers that
                                // touch UI controls must marshal back to the UI thread themselves.
                                raiseDeviceInsert(new DeviceEventArgs(device));
                            }
                        }
                    }
                    else if (changeType == UsbCore.UsbDeviceManager.DeviceChangeType.Removed && devices != null)
                    {
                        foreach (Device device in devices)
                        {
                            raiseDeviceExtract(new DeviceEventArgs(device));
                        }
                    }
                }
                catch
                {
                }
            }
            lock (getConnectedDevicesLock)
            {
                needRefresh = true;
            }
        }

        /// <summary>
        /// Must be called from the owning form's message handler, because this class does not hook
        /// window messages itself.
        /// </summary>
        public void WndProc(Message m)
        {
            try
            {
                // WM_DEVICECHANGE
                if (m.Msg == 0x219)
                {
                    if (needRefresh)
                    {
                        refreshThread = new Thread(new ParameterizedThreadStart(DeviceChanged));
                        refreshThread.IsBackground = true;
                        refreshThread.Start();
                    }
                    else
                    {
                        lock (getConnectedDevicesLock)
                        {
                            needRefresh = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void raiseDeviceInsert(DeviceEventArgs e)
        {
            if (DeviceInsert != null)
            {
                DeviceInsert(this, e);
            }
        }

        private void raiseDeviceExtract(DeviceEventArgs e)
        {
            if (DeviceExtract != null)
            {
                DeviceExtract(this, e);
            }
        }

        /// <summary>
        /// Returns the stored errCode, which starts at 0 and is not assigned anywhere in this
        /// class.
        /// </summary>
        public int GetLastErrorCode()
        {
            return this.errCode;
        }

        /// <summary>
        /// Error descriptions are shared with AdbHelper through the AdbError singleton.
        /// </summary>
        public string GetErrorDesc(int code)
        {
            return AdbError.GetInstance().GetErrorDesc(code);
        }
    }
}
