using System.Collections.Generic;
using System.Linq;
using Common;
using Entity;
using Newtonsoft.Json;

namespace TianyiBLL
{
    /// <summary>
    /// 体检设置：登录后从服务器取得（各机型的体检步骤、修复后多久再体检）
    /// </summary>
    public class ScanManager
    {
        public static readonly ScanManager Instance = new ScanManager();

        /// <summary>服务器返回的设置</summary>
        private class ScanSettings
        {
            public int interval;
            public List<ScanInfo> scans;
        }

        private ScanSettings m_Settings;

        private ScanManager()
        {
        }

        /// <summary>
        /// 取得体检设置（在后台线程调用）
        /// </summary>
        public void BeginScanInfoGet(string userId)
        {
            string result = "", error = "";
            if (HttpHelper.GetResponse(string.Format("{0}?userid={1}", Config.GetObj.ScanInfoUrl, userId), ref result, ref error))
            {
                m_Settings = JsonConvert.DeserializeObject<ScanSettings>(result);
            }
        }

        /// <summary>
        /// 注销后不再体检
        /// </summary>
        public void StopScanInfoGet()
        {
            m_Settings = null;
        }

        /// <summary>
        /// 修复后多少分钟内不再体检
        /// </summary>
        public int GetScanInterval()
        {
            return m_Settings == null ? 0 : m_Settings.interval;
        }

        /// <summary>
        /// 该品牌的体检设置（没有品牌专门设置时用通用设置）；没有时返回 null
        /// </summary>
        public ScanInfo GetScanIsValid(string brand)
        {
            ScanSettings settings = m_Settings;
            if (settings == null || settings.scans == null)
            {
                return null;
            }
            return settings.scans.FirstOrDefault(s => s.brand == brand) ?? settings.scans.FirstOrDefault(s => string.IsNullOrEmpty(s.brand));
        }
    }
}
