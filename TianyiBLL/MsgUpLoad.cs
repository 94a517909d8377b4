using System;
using Common;

namespace TianyiBLL
{
    /// <summary>
    /// 上报服务器：应用下载、安装的状态，已适配手机的信息
    /// </summary>
    public static class MsgUpLoad
    {
        /// <summary>
        /// 下载回调：status 1 开始或安装失败，2 已下载，0 已安装
        /// </summary>
        public static void DownLoadCallBack(string url, int status, string serial, string imsi, string imei)
        {
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string query = string.Format(EnumAndConsts.ParamCallBackDownLoadApp, url, status, Uri.EscapeDataString(serial ?? ""),
                imsi, imei, SystemInfo.Edition, timestamp, SystemInfo.ChannelID, MD5Encrypt.Encrypt(timestamp + SystemInfo.ChannelID));
            string result = "", error = "";
            HttpHelper.GetResponse(query, ref result, ref error);
        }

        /// <summary>
        /// 体检中下载应用的回调（与 DownLoadCallBack 相同）
        /// </summary>
        public static void ScanDownLoadCallBack(string url, int status, string serial, string imsi, string imei)
        {
            DownLoadCallBack(url, status, serial, imsi, imei);
        }

        /// <summary>
        /// 上报连接成功的手机（VID、PID、厂商、型号、版本、状态）
        /// </summary>
        public static void UploadPhoneDetailOfAdaptedPhone(string userId, string vid, string pid, string manifacture, string brand, int status)
        {
            string result = "", error = "";
            HttpHelper.GetResponse(string.Format(EnumAndConsts.ParamAdaptedPhoneDetail, Config.GetObj.AdaptedPhoneUrl, userId, vid, pid,
                Uri.EscapeDataString(manifacture ?? ""), Uri.EscapeDataString(brand ?? ""), SystemInfo.Edition, status), ref result, ref error);
        }
    }
}
