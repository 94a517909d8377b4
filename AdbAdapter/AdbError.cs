using System.Collections.Generic;

namespace AdbAdapter
{
    /// <summary>
    /// 错误码与错误描述；1000（adb或设备报告失败）与999（本地异常）的描述为最后一次记下的原文
    /// </summary>
    public class AdbError
    {
        /// <summary>
        /// One instance holds the last Android and exception texts for every AdbHelper and Usb. A
        /// later failure anywhere overwrites the text that an earlier code refers to.
        /// </summary>
        private static AdbError m_Instance = new AdbError();
        private string m_AndroidError = "";
        private string m_ExceptionError = "";

        /// <summary>
        /// Codes 1000 and 999 are absent here. GetErrorDesc answers them from the recorded texts
        /// before it consults this table.
        /// </summary>
        private static readonly Dictionary<int, string> m_Desc = new Dictionary<int, string>
        {
            { 0, "成功" },
            { 2000, "设备序列号为空" },
            { 2001, "连接adb服务失败" },
            { 2003, "发送请求时未连接" },
            { 2004, "发送请求失败" },
            { 2005, "读取数据时未连接" },
            { 2006, "读取数据失败或连接已关闭" },
            { 2007, "应答数据不完整" },
            { 2008, "截屏请求被拒绝" },
            { 2009, "不支持的截屏数据版本" },
            { 2010, "adb服务应答不完整" },
            { 2011, "选择设备失败" },
            { 4001, "复制驱动文件失败" },
            { 4003, "驱动文件不存在" },
            { 5001, "传输已取消" },
            { 5002, "传输应答异常" },
            { 5006, "传输请求发送失败" },
            { 5007, "手机上的路径过长" },
            { 5011, "传输的数据块过大" },
            { 5012, "文件读写错误" },
        };

        public static AdbError GetInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// 记下adb或手机报告的错误原文
        /// </summary>
        public void AndroidError(string output)
        {
            m_AndroidError = output ?? "";
        }

        /// <summary>
        /// 记下本地异常的描述
        /// </summary>
        public void ExceptionError(string message)
        {
            m_ExceptionError = message ?? "";
        }

        public string GetErrorDesc(int code)
        {
            if (code == 1000)
            {
                return m_AndroidError;
            }
            if (code == 999)
            {
                return m_ExceptionError;
            }
            string desc;
            // An unlisted code, e.g. 3000, yields "未知错误(3000)" instead of throwing.
            return m_Desc.TryGetValue(code, out desc) ? desc : string.Format("未知错误({0})", code);
        }
    }
}
