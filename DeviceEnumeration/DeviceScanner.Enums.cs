namespace DeviceEnumeration
{
    partial class DeviceScanner
    {
        /// <summary>
        /// Full：重建缓存；Arrived：只取新插入的设备；Removed：只取已拔出的设备
        /// </summary>
        public enum RefreshMode
        {
            /// <summary>
            /// Full returns every device found. Arrived returns only devices not cached before.
            /// Removed returns only cached devices no longer found.
            /// </summary>
            Full, Arrived, Removed
        }

        public partial class DeviceEntry
        {
            public partial class DeviceNode
            {
                public enum DeviceStatus
                {
                    /// <summary>
                    /// Unknown is used when the devnode status could not be read. ToDeviceList
                    /// still counts Unknown as available.
                    /// </summary>
                    Unknown, Ok, Error, DriverError
                }

                public enum InterfaceKind
                {
                    /// <summary>
                    /// Unknown is the default for a node whose compatible ids matched none of the
                    /// known kinds.
                    /// </summary>
                    Unknown, Adb, Bootloader, Composite, Modem, Serial, Diagnostic
                }
            }
        }
    }
}
