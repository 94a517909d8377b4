using System;
using System.IO;
using System.Net;
using System.Text;

namespace Common
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// GET请求，返回是否成功，成功时result为返回内容（UTF-8），失败时errMsg为原因
        /// </summary>
        public static bool GetResponse(string url, ref string result, ref string errMsg)
        {
            // On failure result is left unchanged, and on success errMsg is left unchanged.
            // Callers should read the return value.
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    result = client.DownloadString(url);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 下载内容到内存，失败返回null
        /// </summary>
        public static MemoryStream Download(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The whole body is held in memory. Any failure, including a network or HTTP
                    // error, yields null instead of an exception.
                    return new MemoryStream(client.DownloadData(url));
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
