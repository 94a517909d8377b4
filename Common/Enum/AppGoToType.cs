using System;

namespace Common.Enum
{
    /// <summary>
    /// Zero means no target, so a default field gives None.
    /// </summary>
    public enum AppGoToType
    {
        /// <summary>
        /// 空
        /// </summary>
        None = 0,
        /// <summary>
        /// 应用
        /// </summary>
        Apps = 1,
        /// <summary>
        /// 空间
        /// </summary>
        Kongjian = 2,
        /// <summary>
        /// 手机专属
        /// </summary>
        MoblieExclusive = 3
    }
}
