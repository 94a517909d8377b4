using System;
using System.Web;
using Entity;

namespace Common
{
    /// <summary>
    /// 登录、注销、用户所属地区
    /// </summary>
    public static class LoginHelper
    {
        /// <summary>
        /// 登录，返回服务器的应答（key=value&amp;key=value），网络失败返回空串
        /// </summary>
        public static string LoginIn(string url, string userName, string password)
        {
            string result = "";
            string errMsg = "";
            // The error is ignored, so a failed request returns the initial empty string.
            HttpHelper.GetResponse(string.Format(EnumAndConsts.ParamLogin, url, userName, password), ref result, ref errMsg);
            return result;
        }

        /// <summary>
        /// 注销，成功返回"2"
        /// </summary>
        public static string LoginOut(string url)
        {
            string result = "";
            string errMsg = "";
            // On failure the error message is returned in place of the server answer, so callers
            // must compare against "2".
            if (!HttpHelper.GetResponse(string.Format("{0}?userid={1}", url, SystemInfo.GetUserId()), ref result, ref errMsg))
            {
                return errMsg;
            }
            return result.Trim();
        }

        /// <summary>
        /// 用户所属的省、市、区、营业厅，失败返回null
        /// </summary>
        public static UserProvince GetUserProvince(string userId)
        {
            string result = "";
            string errMsg = "";
            if (!HttpHelper.GetResponse(string.Format("{0}?userid={1}", Config.GetObj.UrlUserProvince, userId), ref result, ref errMsg))
            {
                return null;
            }
            var values = HttpUtility.ParseQueryString(result.Trim());
            // provinceId is required. The other three fields may be null if the answer omits them.
            if (values["provinceId"] == null)
            {
                return null;
            }
            return new UserProvince
            {
                provinceId = values["provinceId"],
                cityId = values["cityId"],
                areaId = values["areaId"],
                hallId = values["hallId"]
            };
        }
    }
}
