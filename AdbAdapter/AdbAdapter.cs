using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace AdbAdapter
{
	#region AdbHelper
	/// <summary>
	/// Install and the other methods return only success or failure; the numeric code comes from
	/// GetLastErrorCode, and GetErrorDesc turns it into text.
	/// </summary>
	public interface IDriverInstall
	{
		bool Install(String path, String pid, String vid);
		int GetLastErrorCode();
		String GetErrorDesc(int code);
		UInt32 WaiteWindowsInstallDevice(UInt32 timeout);
	}

	public interface IScreenSync
	{
		bool SetDevice(string serialNumber);
		Image GetScreen();
		void Close();
		int GetLastErrorCode();
		string GetErrorDesc(int code);
	}

	/// <summary>
	/// Counterpart of the monitor passed to doPullFile and doPushFile, which report transfer
	/// progress through it.
	/// </summary>
	public interface ISyncProgressMonitor
	{
		void start(long totalWork);
		void stop();
		bool isCanceled();
		void startSubTask(string name);
		void advance(long work);
		void Paused();
	}

	public interface ISynService
	{
		bool openSync();
		void close();
		bool doPullFile(string remotePath, string localPath,
				ISyncProgressMonitor monitor);
		bool doPushFile(string localPath, string remotePath,
				ISyncProgressMonitor monitor);
	}

	public interface IAdbHelper
	{
		string[] GetDevices();

		bool AppIsExist(string serialName, string name);
		bool StartApp(string serialName, string name);
		bool BroadcastStringMsgToAction(string serialName, string acitonName, string param, string msg);
		bool StartAppServer(string serialName, string name);
		bool KillApp(string serialName, string name);
		bool OpenPipe(string serialName, string hostPort, string devicePort);
		bool RestartAdb();
		bool InstallDemon(string serialNumber, string apkFile);
		bool Install(string serialNumber, string apkFile);
		bool ReInstallDemon(string serialNumber, string apkFile);
		bool ReInstall(string serialNumber, string apkFile);
		bool Install2SDDemon(string serialNumber, string apkFile);
		bool Install2SD(string serialNumber, string apkFile);
		bool ReInstall2SDDemon(string serialNumber, string apkFile);
		bool ReInstall2SD(string serialNumber, string apkFile);
		bool Uninstall(string serialNumber, string package);
		bool UnistallKeepUserdata(string serialNumber, string package);
		void Close();
		int GetLastErrorCode();
		string GetErrorDesc(int code);

		bool AdbServerStart();
	}

	#endregion AdbHelper

	#region Usb
	public interface IUsb
	{
		/// <summary>
		/// Message is a struct, so the implementation receives a copy, and any Result it sets never
		/// reaches the calling form.
		/// </summary>
		void WndProc(Message m);
		Device[] GetConnectedDevices(bool refresh);
		event EventHandler<DeviceEventArgs> DeviceInsert;
		event EventHandler<DeviceEventArgs> DeviceExtract;
		int GetLastErrorCode();
		String GetErrorDesc(int code);
	}
	#endregion Usb

	#region WinDDK
	/// <summary>
	/// Values match the Windows INSTALLFLAG_* options for driver installation and are combined
	/// bitwise, so each must stay at its setup-API value.
	/// </summary>
	public enum INF_FLAG : int
	{
		INSTALLFLAG_FORCE = 0x00000001,    // Force device to be installed to
		// use supplied INF regardless of
		// the best match possible elsewhere
		// on the current system.
		INSTALLFLAG_READONLY = 0x00000002,    // Install the specified driver
		// without searching for newer or
		// better ones. Devices newly
		// installed as a result of calling
		// this function with this flag
		// specified may not necessarily be
		// configured to use INF-specified
		// driver.
		INSTALLFLAG_NONINTERACTIVE = 0x000000004,
		/// <summary>
		/// Mask of every defined flag: 0x1 | 0x2 | 0x4 = 0x7. A flag added above must also be ORed
		/// in here.
		/// </summary>
		INSTALLFLAG_BITS = (INSTALLFLAG_FORCE | INSTALLFLAG_READONLY |
				INSTALLFLAG_NONINTERACTIVE)
	}

	public enum OemSourceMediaType : int
	{
		SPOST_NONE = 0,
		SPOST_PATH = 1, // source is a path
		SPOST_URL = 2, // source is a URL
		/// <summary>
		/// Upper bound for range checks, not a media type a caller passes.
		/// </summary>
		SPOST_MAX = 3 // limit for validation
	}

	public enum OemCopyStyle : int
	{
		SP_NON = 0 // no copy-style flags
	}

	/// <summary>
	/// Bits combine, e.g. DIGCF_PRESENT | DIGCF_ALLCLASSES = 0x6.
	/// </summary>
	[Flags]
	public enum DiGetClassFlags : uint
	{
		DIGCF_DEFAULT = 0x00000001,  // only valid with DIGCF_DEVICEINTERFACE
		DIGCF_PRESENT = 0x00000002,
		DIGCF_ALLCLASSES = 0x00000004,
		DIGCF_PROFILE = 0x00000008,
		DIGCF_DEVICEINTERFACE = 0x00000010,
	}

	/// <summary>
	/// Each value is the numeric SPDRP property code Windows expects. The unused entries hold their
	/// slots so later codes keep their values; don't remove or reorder members.
	/// </summary>
	public enum SetupDiGetDeviceRegistryPropertyEnum : int
	{
		SPDRP_DEVICEDESC = 0x00000000, // DeviceDesc (R/W)
		SPDRP_HARDWAREID = 0x00000001, // HardwareID (R/W)
		SPDRP_COMPATIBLEIDS = 0x00000002, // CompatibleIDs (R/W)
		SPDRP_UNUSED0 = 0x00000003, // unused
		SPDRP_SERVICE = 0x00000004, // Service (R/W)
		SPDRP_UNUSED1 = 0x00000005, // unused
		SPDRP_UNUSED2 = 0x00000006, // unused
		SPDRP_CLASS = 0x00000007, // Class (R--tied to ClassGUID)
		SPDRP_CLASSGUID = 0x00000008, // ClassGUID (R/W)
		SPDRP_DRIVER = 0x00000009, // Driver (R/W)
		SPDRP_CONFIGFLAGS = 0x0000000A, // ConfigFlags (R/W)
		SPDRP_MFG = 0x0000000B, // Mfg (R/W)
		SPDRP_FRIENDLYNAME = 0x0000000C, // FriendlyName (R/W)
		SPDRP_LOCATION_INFORMATION = 0x0000000D, // LocationInformation (R/W)
		SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0000000E, // PhysicalDeviceObjectName (R)
		SPDRP_CAPABILITIES = 0x0000000F, // Capabilities (R)
		SPDRP_UI_NUMBER = 0x00000010, // UiNumber (R)
		SPDRP_UPPERFILTERS = 0x00000011, // UpperFilters (R/W)
		SPDRP_LOWERFILTERS = 0x00000012, // LowerFilters (R/W)
		SPDRP_BUSTYPEGUID = 0x00000013, // BusTypeGUID (R)
		SPDRP_LEGACYBUSTYPE = 0x00000014, // LegacyBusType (R)
		SPDRP_BUSNUMBER = 0x00000015, // BusNumber (R)
		SPDRP_ENUMERATOR_NAME = 0x00000016, // Enumerator Name (R)
		SPDRP_SECURITY = 0x00000017, // Security (R/W, binary form)
		SPDRP_SECURITY_SDS = 0x00000018, // Security (W, SDS form)
		SPDRP_DEVTYPE = 0x00000019, // Device Type (R/W)
		SPDRP_EXCLUSIVE = 0x0000001A, // Device is exclusive-access (R/W)
		SPDRP_CHARACTERISTICS = 0x0000001B, // Device Characteristics (R/W)
		SPDRP_ADDRESS = 0x0000001C, // Device Address (R)
		SPDRP_UI_NUMBER_DESC_FORMAT = 0X0000001D,  // UiNumberDescFormat (R/W)
		SPDRP_DEVICE_POWER_DATA = 0x0000001E, // Device Power Data (R)
		SPDRP_REMOVAL_POLICY = 0x0000001F, // Removal Policy (R)
		SPDRP_REMOVAL_POLICY_HW_DEFAULT = 0x00000020, // Hardware Removal Policy (R)
		SPDRP_REMOVAL_POLICY_OVERRIDE = 0x00000021, // Removal Policy Override (RW)
		SPDRP_INSTALL_STATE = 0x00000022, // Device Install State (R)
		SPDRP_LOCATION_PATHS = 0x00000023, // Device Location Paths (R)
		SPDRP_BASE_CONTAINERID = 0x00000024  // Base ContainerID (R)

	}

	#endregion WinDDK

}
