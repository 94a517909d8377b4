/*
 * Enumerates present devices through SetupAPI and the configuration manager, turns matching device
 * nodes into DeviceEntry objects keyed by instance ID, and reports them as Device objects.
 * ScanDevices runs the pipeline: two device-class queries fill one dictionary through
 * EnumerateDevices and AddDevice, MergeChildDevices folds child nodes into their parents, and
 * UpdateCache reconciles the result with the static deviceCache. GetDevices, RefreshDevices and
 * GetCachedDevices are the entry points. ToDeviceList then fills each Device's Vid, Pid, serial
 * number, manufacturer and product from instance IDs, using five regexes. The cache is shared
 * state, and every access to it in this code holds a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using AdbAdapter;

namespace DeviceEnumeration
{
    partial class DeviceScanner
    {
        /// <summary>
        /// Built once in the static constructor from string-table patterns; each Extract method
        /// returns capture group 1 of its pattern.
        /// </summary>
        private static readonly Regex VidRegex;

        private static readonly Regex PidRegex;

        private static readonly Regex ManufacturerRegex;

        private static readonly Regex ProductRegex;

        private static readonly Regex SerialNumberRegex;

        /// <summary>
        /// Shared across all scans and also used as its own lock object, so the lock depends on
        /// this reference staying the same dictionary; UpdateCache writes it and GetCachedDevices
        /// reads it.
        /// </summary>
        private static Dictionary<string, DeviceEntry> deviceCache;

        static DeviceScanner()
        {
            deviceCache = new Dictionary<string, DeviceEntry>();
            VidRegex = new Regex(Strings.StringTable.jqxdZGFDNu(304));
            PidRegex = new Regex(Strings.StringTable.jqxdZGFDNu(330));
            ManufacturerRegex = new Regex(Strings.StringTable.jqxdZGFDNu(356));
            ProductRegex = new Regex(Strings.StringTable.jqxdZGFDNu(382));
            SerialNumberRegex = new Regex(Strings.StringTable.jqxdZGFDNu(410));
        }

        /// <summary>
        /// All five Extract methods work the same way: null or empty input gives null, a failed
        /// match gives null, and otherwise the text of capture group 1 is returned.
        /// </summary>
        public static string ExtractVid(string instanceId)
        {
            string result = null;
            if (string.IsNullOrEmpty(instanceId))
            {
                return null;
            }
            Match match = VidRegex.Match(instanceId);
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value;
            }
            return result;
        }

        public static string ExtractPid(string instanceId)
        {
            string result = null;
            if (string.IsNullOrEmpty(instanceId))
            {
                return null;
            }
            Match match = PidRegex.Match(instanceId);
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value;
            }
            return result;
        }

        public static string ExtractManufacturer(string instanceId)
        {
            string result = null;
            if (string.IsNullOrEmpty(instanceId))
            {
                return null;
            }
            Match match = ManufacturerRegex.Match(instanceId);
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value;
            }
            return result;
        }

        public static string ExtractProduct(string instanceId)
        {
            string result = null;
            if (string.IsNullOrEmpty(instanceId))
            {
                return null;
            }
            Match match = ProductRegex.Match(instanceId);
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value;
            }
            return result;
        }

        public static string ExtractSerialNumber(string instanceId)
        {
            string result = null;
            if (string.IsNullOrEmpty(instanceId))
            {
                return null;
            }
            Match match = SerialNumberRegex.Match(instanceId);
            if (match != null && match.Success)
            {
                result = match.Groups[1].Value;
            }
            return result;
        }

        /// <summary>
        /// Builds one dictionary from two SetupDiGetClassDevs queries, then merges and caches it;
        /// any exception anywhere in the sequence yields an empty dictionary instead of
        /// propagating.
        /// </summary>
        private static Dictionary<string, DeviceEntry> ScanDevices(RefreshMode mode)
        {
            IntPtr deviceInfoSet = IntPtr.Zero;
            Dictionary<string, DeviceEntry> devices = new Dictionary<string, DeviceEntry>();
            try
            {
                // The filter string comes from the string table; the same flags value is passed to
                // both queries.
                deviceInfoSet = UsbNative.SetupDiGetClassDevs(IntPtr.Zero, Strings.StringTable.jqxdZGFDNu(436), IntPtr.Zero, 6);
                EnumerateDevices(deviceInfoSet, ref devices);
                // The first list must be destroyed here because deviceInfoSet is reassigned next;
                // the finally block only frees whichever handle is held last.
                UsbNative.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                deviceInfoSet = UsbNative.SetupDiGetClassDevs(IntPtr.Zero, Strings.StringTable.jqxdZGFDNu(446), IntPtr.Zero, 6);
                EnumerateDevices(deviceInfoSet, ref devices);
                // Merging must come before caching so that UpdateCache sees parent entries that
                // already carry their children's nodes.
                devices = MergeChildDevices(devices);
                devices = UpdateCache(devices, mode);
            }
            catch
            {
                devices = new Dictionary<string, DeviceEntry>();
            }
            finally
            {
                // Reached on success and on failure, so the second list is released even when
                // enumeration throws.
                if (deviceInfoSet != IntPtr.Zero)
                {
                    UsbNative.SetupDiDestroyDeviceInfoList(deviceInfoSet);
                }
            }
            return devices;
        }

        /// <summary>
        /// Runs a Full scan only to rebuild deviceCache; the returned dictionary is discarded.
        /// </summary>
        public static void RefreshDevices()
        {
            ScanDevices(RefreshMode.Full);
        }

        /// <summary>
        /// With Arrived the list holds only entries new to the cache, with Removed only entries
        /// that disappeared, and with Full every entry found.
        /// </summary>
        public static List<Device> GetDevices(RefreshMode mode)
        {
            return ToDeviceList(ScanDevices(mode));
        }

        public static List<Device> GetCachedDevices()
        {
            List<Device> devices;
            // Holds the same lock UpdateCache uses, so the conversion never sees the cache half
            // rebuilt.
            lock (deviceCache)
            {
                devices = ToDeviceList(deviceCache);
            }
            return devices;
        }

        /// <summary>
        /// A null dictionary gives an empty list; otherwise each entry becomes one Device in
        /// enumeration order.
        /// </summary>
        private static List<Device> ToDeviceList(Dictionary<string, DeviceEntry> list)
        {
            List<Device> devices = new List<Device>();
            if (list == null)
            {
                return devices;
            }
            foreach (KeyValuePair<string, DeviceEntry> pair in list)
            {
                Device device = new Device();
                // Starts from the entry's own status; Error and DriverError both count as
                // unavailable, while Unknown and Ok count as available.
                device.Available = !(pair.Value.Status == DeviceEntry.DeviceNode.DeviceStatus.Error || pair.Value.Status == DeviceEntry.DeviceNode.DeviceStatus.DriverError);
                // Any single failing node also makes the whole device unavailable, regardless of
                // the entry's own status.
                foreach (DeviceEntry.DeviceNode node in pair.Value.Children)
                {
                    if (node.Status == DeviceEntry.DeviceNode.DeviceStatus.Error || node.Status == DeviceEntry.DeviceNode.DeviceStatus.DriverError)
                    {
                        device.Available = false;
                    }
                    // Keeps reading nodes until both Pid and Vid are set; a node only overwrites a
                    // field when its own extraction is non-empty, so the serial number can come
                    // from a later node than the one that supplied Pid.
                    if (string.IsNullOrEmpty(device.Pid) || string.IsNullOrEmpty(device.Vid))
                    {
                        string pid = ExtractPid(node.InstanceId);
                        if (!string.IsNullOrEmpty(pid))
                        {
                            device.Pid = pid;
                        }
                        string vid = ExtractVid(node.InstanceId);
                        if (!string.IsNullOrEmpty(vid))
                        {
                            device.Vid = vid;
                        }
                        string serialNumber = ExtractSerialNumber(node.InstanceId);
                        if (!string.IsNullOrEmpty(serialNumber))
                        {
                            device.SerialNumber = serialNumber;
                        }
                    }
                    // Manufacturer and Product are gathered separately, so a node can fill them
                    // even after Pid and Vid are complete.
                    if (string.IsNullOrEmpty(device.Manufacturer) || string.IsNullOrEmpty(device.Product))
                    {
                        string manufacturer = ExtractManufacturer(node.InstanceId);
                        if (!string.IsNullOrEmpty(manufacturer))
                        {
                            device.Manufacturer = manufacturer;
                        }
                        string product = ExtractProduct(node.InstanceId);
                        if (!string.IsNullOrEmpty(product))
                        {
                            device.Product = product;
                        }
                    }
                }
                devices.Add(device);
            }
            return devices;
        }

        /// <summary>
        /// Consumes the input dictionary: each pass takes its first key, removes it, and asks the
        /// configuration manager for that node's children. Children still pending or already merged
        /// are absorbed and dropped, so only parents survive. Example: A has child B, and B is
        /// primary with one node; A becomes primary, takes B's status, gains B's node, and B never
        /// appears in the result.
        /// </summary>
        private static Dictionary<string, DeviceEntry> MergeChildDevices(Dictionary<string, DeviceEntry> list)
        {
            Dictionary<string, DeviceEntry> merged = new Dictionary<string, DeviceEntry>();
            while (list != null && list.Count > 0)
            {
                string instanceId = null;
                foreach (KeyValuePair<string, DeviceEntry> pair in list)
                {
                    instanceId = pair.Key;
                    break;
                }
                DeviceEntry entry = list[instanceId];
                list.Remove(instanceId);
                // Children come from the live device tree, not from the dictionary, so a child
                // that was never added by AddDevice is simply skipped.
                List<string> childIds = GetChildDeviceIds(instanceId);
                if (childIds != null && childIds.Count > 0)
                {
                    // A Modem or Serial entry that turns out to have children is reclassified as
                    // Composite; other kinds keep their value.
                    if (entry.Kind == DeviceEntry.DeviceNode.InterfaceKind.Modem ||
                        entry.Kind == DeviceEntry.DeviceNode.InterfaceKind.Serial)
                    {
                        entry.Kind = DeviceEntry.DeviceNode.InterfaceKind.Composite;
                    }
                    foreach (string childId in childIds)
                    {
                        // Handles children that have not yet been visited; removing them here
                        // stops them from later becoming top-level entries of their own.
                        if (list.ContainsKey(childId))
                        {
                            DeviceEntry pending = list[childId];
                            list.Remove(childId);
                            if (pending != null)
                            {
                                if (pending.IsPrimary)
                                {
                                    entry.IsPrimary = true;
                                    entry.Status = pending.Status;
                                }
                                if (pending.Children != null && pending.Children.Count > 0)
                                {
                                    if (entry.Children == null)
                                    {
                                        entry.Children = new List<DeviceEntry.DeviceNode>();
                                    }
                                    entry.Children.AddRange(pending.Children);
                                }
                            }
                        }
                        // Handles children that were visited earlier and already placed in merged;
                        // they are pulled back out and absorbed the same way, so the outcome does
                        // not depend on dictionary order.
                        if (merged.ContainsKey(childId))
                        {
                            DeviceEntry done = merged[childId];
                            merged.Remove(childId);
                            if (done != null)
                            {
                                if (done.IsPrimary)
                                {
                                    entry.IsPrimary = true;
                                    entry.Status = done.Status;
                                }
                                if (done.Children != null && done.Children.Count > 0)
                                {
                                    if (entry.Children == null)
                                    {
                                        entry.Children = new List<DeviceEntry.DeviceNode>();
                                    }
                                    entry.Children.AddRange(done.Children);
                                }
                            }
                        }
                    }
                }
                // Keys in merged are unique because each key leaves the input dictionary before it
                // is added here.
                merged.Add(instanceId, entry);
            }
            return merged;
        }

        /// <summary>
        /// Consumes list and rebuilds the relation between it and deviceCache according to mode.
        /// Example: cache {A,B}, scan {B,C} with Removed gives a result seeded with {A,B} and a
        /// cleared cache; B is found in the result, so it moves back to the cache, leaving {A}
        /// returned. C was not in the old cache, so it is neither cached nor returned.
        /// </summary>
        public static Dictionary<string, DeviceEntry> UpdateCache(Dictionary<string, DeviceEntry> list, RefreshMode mode)
        {
            Dictionary<string, DeviceEntry> result;
            string instanceId;
            DeviceEntry entry;
            lock (deviceCache)
            {
                // For Removed the result starts as a copy of the old cache, and entries still
                // present are struck out below.
                if (mode == RefreshMode.Removed)
                {
                    result = new Dictionary<string, DeviceEntry>(deviceCache);
                    deviceCache.Clear();
                }
                else if (mode == RefreshMode.Full)
                {
                    // For Full the cache is rebuilt from scratch, so every scanned entry is both
                    // cached and returned.
                    deviceCache.Clear();
                    result = new Dictionary<string, DeviceEntry>();
                }
                else
                {
                    // For Arrived the cache is kept, so only entries not already cached reach the
                    // result.
                    result = new Dictionary<string, DeviceEntry>();
                }
                while (list != null && list.Count > 0)
                {
                    instanceId = null;
                    foreach (KeyValuePair<string, DeviceEntry> pair in list)
                    {
                        instanceId = pair.Key;
                        break;
                    }
                    entry = list[instanceId];
                    list.Remove(instanceId);
                    // CollectChildNodes may replace instanceId with a matching ID that has both
                    // Pid and Vid, so the cache key used below can differ from the key just
                    // removed; it also shrinks list to the entries it did not absorb.
                    entry.Children.AddRange(CollectChildNodes(ref list, ref instanceId));
                    // Duplicate keys are ignored rather than added, so an entry already cached
                    // keeps its earlier object.
                    if (mode == RefreshMode.Arrived || mode == RefreshMode.Full)
                    {
                        if (!deviceCache.ContainsKey(instanceId))
                        {
                            deviceCache.Add(instanceId, entry);
                            result.Add(instanceId, entry);
                        }
                    }
                    else
                    {
                        if (result.ContainsKey(instanceId))
                        {
                            deviceCache.Add(instanceId, entry);
                            result.Remove(instanceId);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Walks every remaining device once and returns the nodes of those tied to instanceId by
        /// serial number. Absorbed entries are left out of the returned dictionary, and unmatched
        /// ones are kept, so devices ends up holding only the unmatched ones.
        /// </summary>
        public static List<DeviceEntry.DeviceNode> CollectChildNodes(ref Dictionary<string, DeviceEntry> devices, ref string instanceId)
        {
            List<DeviceEntry.DeviceNode> nodes = new List<DeviceEntry.DeviceNode>();
            Dictionary<string, DeviceEntry> remaining = new Dictionary<string, DeviceEntry>();
            while (devices != null && devices.Count > 0)
            {
                string key = null;
                foreach (KeyValuePair<string, DeviceEntry> pair in devices)
                {
                    key = pair.Key;
                    break;
                }
                remaining.Add(key, devices[key]);
                devices.Remove(key);
                // When the current ID lacks a Pid or Vid, a device whose ID has both and whose
                // serial number appears in the current ID takes over as instanceId, so later
                // comparisons use the new ID.
                if (string.IsNullOrEmpty(ExtractPid(instanceId)) || string.IsNullOrEmpty(ExtractVid(instanceId)))
                {
                    if (!string.IsNullOrEmpty(ExtractPid(key)) && !string.IsNullOrEmpty(ExtractVid(key)))
                    {
                        string serialNumber = ExtractSerialNumber(key);
                        if (instanceId.Contains(serialNumber))
                        {
                            instanceId = key;
                            nodes.AddRange(remaining[key].Children);
                            remaining.Remove(key);
                        }
                    }
                }
                else
                {
                    // When the current ID already has Pid and Vid, any other ID containing its
                    // serial number is treated as part of the same device.
                    string parentSerialNumber = ExtractSerialNumber(instanceId);
                    if (key.Contains(parentSerialNumber))
                    {
                        nodes.AddRange(remaining[key].Children);
                        remaining.Remove(key);
                    }
                }
            }
            // Replaces the caller's dictionary, which is why it is passed by ref; the loop has
            // already emptied the original.
            devices = remaining;
            return nodes;
        }

        /// <summary>
        /// Adds one node per device-info element, in index order, until SetupDiEnumDeviceInfo
        /// returns false at the end of the set.
        /// </summary>
        public static void EnumerateDevices(IntPtr deviceInfoSet, ref Dictionary<string, DeviceEntry> devices)
        {
            uint index = 0;
            UsbNative.SP_DEVINFO_DATA deviceInfo;
            // cbSize is set once before the loop and the same structure is reused for every index.
            for (deviceInfo = new UsbNative.SP_DEVINFO_DATA(), deviceInfo.cbSize = Marshal.SizeOf(deviceInfo); UsbNative.SetupDiEnumDeviceInfo(deviceInfoSet, index, ref deviceInfo); index++)
            {
                string instanceId = null;
                // The result flag is ignored; a failed lookup leaves instanceId null, which
                // AddDevice turns into a skip.
                TryGetInstanceId(deviceInfoSet, ref deviceInfo, out instanceId);
                AddDevice(instanceId, deviceInfoSet, ref deviceInfo, ref devices);
            }
        }

        /// <summary>
        /// Returns the distinct IDs of the direct children only, not deeper descendants; an empty
        /// list covers a null or empty input, an unknown node, and a node with no children.
        /// </summary>
        public static List<string> GetChildDeviceIds(string instanceId)
        {
            if (string.IsNullOrEmpty(instanceId))
            {
                return new List<string>();
            }
            List<string> childIds = new List<string>();
            IntPtr devNode = IntPtr.Zero;
            // A return value of 0 means success for every configuration manager call here.
            if (UsbNative.CM_Locate_DevNode(out devNode, instanceId, 0) == 0)
            {
                int child = 0;
                int previous = 0;
                // Children are visited by taking the first child and then following siblings until
                // CM_Get_Sibling stops returning 0.
                if (UsbNative.CM_Get_Child(ref child, devNode.ToInt32(), 0) != 0)
                {
                    return childIds;
                }
                do
                {
                    // A buffer of 1024 characters is allocated and freed on every iteration.
                    // CM_Get_Device_ID is passed 1024 as its length.
                    IntPtr buffer = Marshal.AllocHGlobal(1024 * Marshal.SystemDefaultCharSize);
                    if (UsbNative.CM_Get_Device_ID(child, buffer, 1024, 0) == 0)
                    {
                        string childId = Marshal.PtrToStringAuto(buffer);
                        if (!string.IsNullOrEmpty(childId) && !childIds.Contains(childId))
                        {
                            childIds.Add(childId);
                        }
                    }
                    Marshal.FreeHGlobal(buffer);
                    previous = child;
                } while (UsbNative.CM_Get_Sibling(ref child, previous, 0) == 0);
            }
            return childIds;
        }

        /// <summary>
        /// Tries a 256-character buffer first; if that fails and a required size is reported, the
        /// buffer grows to that size and the call is retried once. Example: a required size of 300
        /// grows the buffer to 300 × SystemDefaultCharSize bytes, which is 600 where that size is
        /// 2.
        /// </summary>
        public static bool TryGetInstanceId(IntPtr deviceInfoSet, ref UsbNative.SP_DEVINFO_DATA deviceInfo, out string instanceId)
        {
            uint size = 256;
            instanceId = null;
            // The size is counted in characters, so the buffer holds that many characters.
            IntPtr buffer = Marshal.AllocHGlobal((int)size * Marshal.SystemDefaultCharSize);
            if (UsbNative.SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfo, buffer, size, out size))
            {
                instanceId = Marshal.PtrToStringAuto(buffer);
            }
            else if (size > 0)
            {
                // ReAllocHGlobal returns the new block, so the reassigned pointer is the only one
                // freed below.
                buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size * Marshal.SystemDefaultCharSize));
                if (UsbNative.SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfo, buffer, size, out size))
                {
                    instanceId = Marshal.PtrToStringAuto(buffer);
                }
            }
            // Freed on every path, including both failures; the return value reports only whether
            // a string was obtained.
            Marshal.FreeHGlobal(buffer);
            return instanceId != null;
        }

        /// <summary>
        /// Queries the property twice: first with no buffer to learn the byte count, then with a
        /// buffer of exactly that size. A zero size leaves value null and returns false.
        /// </summary>
        public static bool TryGetRegistryProperty(IntPtr deviceInfoSet, ref UsbNative.SP_DEVINFO_DATA deviceInfo, uint property, out string value)
        {
            uint dataType;
            uint size = 0u;
            value = null;
            UsbNative.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfo, property, out dataType, IntPtr.Zero, 0u, out size);
            if (size > 0u)
            {
                IntPtr buffer = Marshal.AllocHGlobal((int)size);
                if (UsbNative.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfo, property, out dataType, buffer, size, out size))
                {
                    // Reads the data as ANSI and stops at the first zero byte, so data holding
                    // several zero-separated strings yields only the first.
                    value = Marshal.PtrToStringAnsi(buffer);
                }
                Marshal.FreeHGlobal(buffer);
            }
            return value != null;
        }

        /// <summary>
        /// Derives a node's status and kind and attaches it to the entry for instanceId, creating
        /// that entry if needed. Devices that match no rule are dropped, and an entry's Kind always
        /// follows its latest node.
        /// </summary>
        public static void AddDevice(string instanceId, IntPtr deviceInfoSet, ref UsbNative.SP_DEVINFO_DATA deviceInfo, ref Dictionary<string, DeviceEntry> devices)
        {
            if (string.IsNullOrEmpty(instanceId))
            {
                return;
            }
            DeviceEntry entry;
            string compatibleIds = null;
            // Property 2 supplies the string that the classification below searches.
            bool hasCompatibleIds = TryGetRegistryProperty(deviceInfoSet, ref deviceInfo, 2u, out compatibleIds);
            DeviceEntry.DeviceNode.DeviceStatus status = DeviceEntry.DeviceNode.DeviceStatus.Unknown;
            IntPtr devNode = IntPtr.Zero;
            // Status stays Unknown if the node cannot be located or its status cannot be read.
            if (UsbNative.CM_Locate_DevNode(out devNode, instanceId, 0) == 0)
            {
                int devNodeStatus;
                int problemNumber;
                if (UsbNative.CM_Get_DevNode_Status(out devNodeStatus, out problemNumber, devNode.ToInt32(), 0) == 0)
                {
                    // Example: a status word of 1034 has the 1024 bit set, so the problem number
                    // decides; 39 gives DriverError and 10 gives Error. A status word of 10 lacks
                    // that bit and gives Ok.
                    if ((devNodeStatus & 1024) == 1024)
                    {
                        switch (problemNumber)
                        {
                            case 38:
                            case 39:
                                status = DeviceEntry.DeviceNode.DeviceStatus.DriverError;
                                break;
                            default:
                                status = DeviceEntry.DeviceNode.DeviceStatus.Error;
                                break;
                        }
                    }
                    else
                    {
                        status = DeviceEntry.DeviceNode.DeviceStatus.Ok;
                    }
                }
            }
            entry = new DeviceEntry();
            // Reusing an existing entry lets several nodes sharing one instance ID collect under a
            // single entry.
            if (devices.ContainsKey(instanceId))
            {
                entry = devices[instanceId];
            }
            if (entry.Children == null)
            {
                entry.Children = new List<DeviceEntry.DeviceNode>();
            }
            DeviceEntry.DeviceNode node = new DeviceEntry.DeviceNode();
            node.InstanceId = instanceId;
            node.Status = status;
            // Matches are tried in order against the lowercased string, and the first match wins;
            // a non-empty string with no match keeps the enum's default Kind and is still added.
            if (hasCompatibleIds && !string.IsNullOrEmpty(compatibleIds))
            {
                // Only this rule marks the entry primary and copies the node's status to it; the
                // other kinds leave the entry's status alone.
                if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(464)))
                {
                    entry.IsPrimary = true;
                    entry.Status = status;
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Adb;
                }
                else if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(516)))
                {
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Bootloader;
                }
                else if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(568)) || compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(598)))
                {
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Composite;
                }
                else if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(656)) || compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(708)))
                {
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Modem;
                }
                else if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(742)))
                {
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Serial;
                }
                else if (compatibleIds.ToLower().Contains(Strings.StringTable.jqxdZGFDNu(794)))
                {
                    node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Diagnostic;
                }
            }
            else if (!hasCompatibleIds && instanceId.ToUpper().Contains(Strings.StringTable.jqxdZGFDNu(824)))
            {
                // Without the property string, the uppercased instance ID alone can still identify
                // a primary node.
                entry.IsPrimary = true;
                entry.Status = status;
                node.Kind = DeviceEntry.DeviceNode.InterfaceKind.Adb;
            }
            else
            {
                // Reached when the property exists but is empty, or when neither rule matches;
                // nothing is added, although an existing entry may already have been given a
                // Children list.
                return;
            }
            // Adding happens before the node is attached, but the entry is the same object, so the
            // node is visible through the dictionary either way.
            if (!devices.ContainsKey(instanceId))
            {
                devices.Add(instanceId, entry);
            }
            entry.Kind = node.Kind;
            entry.Children.Add(node);
        }

        public partial class DeviceEntry
        {
            /// <summary>
            /// Set from the primary node, or taken over from a merged primary child, and Unknown
            /// until then.
            /// </summary>
            public DeviceNode.DeviceStatus Status;

            /// <summary>
            /// Follows the most recently added node, but MergeChildDevices may change it to
            /// Composite.
            /// </summary>
            public DeviceNode.InterfaceKind Kind;

            public List<DeviceNode> Children;

            /// <summary>
            /// True once any of the device's nodes, or any merged child's nodes, was classified as
            /// primary.
            /// </summary>
            public bool IsPrimary;

            public DeviceEntry()
            {
                Status = DeviceNode.DeviceStatus.Unknown;
            }

            public partial class DeviceNode
            {

                /// <summary>
                /// Each node records its own kind and status, so ToDeviceList can mark a device
                /// unavailable from any one failing node.
                /// </summary>
                public InterfaceKind Kind;

                public DeviceStatus Status;

                public string InstanceId;

                public DeviceNode()
                {
                    Status = DeviceStatus.Unknown;
                }
            }
        }
    }
}
