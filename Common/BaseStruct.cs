/*
 * Two value structs carrying app identifiers and names; assigning one copies its fields.
 */
namespace Common
{
    public struct ForcePushAppInfo
    {
        public string AppId;
        public string AppName;
        public string PackageName;
    }

    public struct ScanPushAppInfo
    {
        public string AppId;
        public string AppName;
    }
}
