/*
 * Composite-format templates for request query strings and a phone detail line, plus a numbered
 * status enum for app downloads.
 */
using System;

namespace Common
{
    /// <summary>
    /// 一些常量
    /// </summary>
    public class EnumAndConsts
    {
        public const String ProcessName   = "bririlin.exe";
        public const String ParamLogin    = "{0}?UserName={1}&Password={2}"; //登陆
        /// <summary>
        /// string.Format fills these templates by position and inserts values as given, so an &amp;
        /// or = inside a value would split the query.
        /// </summary>
        public const String ParamUnknowCell = "{0}?VendorID={1}&ProductID={2}&Manufacturer={3}&Product={4}";
        /// <summary>
        /// This one starts with &amp; rather than ?, so {0} must be a URL that already carries a
        /// query string.
        /// </summary>
        public const String ParamCallBackDownLoadApp = "{0}&Status={1}&PhoneUa={2}&Imis={3}&Imei={4}&clientVer={5}&timestamp={6}&channelId={7}&cpkey={8}";
        /// <summary>
        /// Pipe-separated key:value pairs; a value containing | or : would make the line ambiguous
        /// to split.
        /// </summary>
        public const string StrPhoneDetail = "PhoneDesc:{0}|Imei:{1}|Imis:{2}|mem_ph:{3}|mem_sd:{4}|OS:{5}|Resolution:{6}";

        public const string ParamAdaptedPhoneDetail = "{0}?userid={1}&Vid={2}&Pid={3}&Manufacturer={4}&Product={5}&Version={6}&Status={7}";

        /// <summary>
        /// The numbers are explicit, so reordering members does not change the codes.
        /// </summary>
        public enum DownLoadStatus
        {
            /// <summary>
            /// 未下载
            /// </summary>
            InitDownLoad = 0,

            /// <summary>
            /// 开始下载
            /// </summary>
            BeginDownLoad = 1,

            /// <summary>
            /// 下载完成
            /// </summary>
            FinishDownLoad = 2,

            /// <summary>
            /// 安装成功
            /// </summary>
            SetupSuccess = 3,

            /// <summary>
            /// 安装失败
            /// </summary>
            SetupFail = 4,

            /// <summary>
            /// 打开应用
            /// </summary>
            OpenApp = 5
        }

    }
}
