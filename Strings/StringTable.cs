namespace Strings
{
    /// <summary>
    /// 替身：原程序的加密字符串表不在此处，不做解码，一律返回空串（DeviceScanner因此匹配不到USB设备）
    /// </summary>
    public static class StringTable
    {
        public static string jqxdZGFDNu(int offset)
        {
            return string.Empty;
        }
    }
}
