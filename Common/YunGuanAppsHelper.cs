/*
 * Fetches app lists from two configured HTTP addresses and turns the JSON replies into objects
 * with Json.NET. GetYunGuanApps queries by the user's province, city, area and hall ids, and
 * GetTianYiForcePushApps queries by user id. Both return null when HttpHelper.GetResponse reports
 * failure or the body cannot be deserialized. Parse errors are logged under code 1706.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    using Entity;
    using Common.Log.Logger;
    using Newtonsoft.Json;
    using Common.Log;
    public class YunGuanAppsHelper
    {
        /// <summary>
        /// 获得最新文件列表
        /// </summary>
        /// <returns></returns>
        public static YunGuanApps GetYunGuanApps(UserProvince userInfo)
        {
            // The ids are inserted into the query string as they are, with no URL escaping.
            string reqUrl = string.Format("{0}?provinceId={1}&cityId={2}&areaId={3}&hallId={4}", Config.GetObj.GetAppsUrl, userInfo.provinceId, userInfo.cityId, userInfo.areaId, userInfo.hallId);
            string json = "";
            string resErrMsg = "";
            if (HttpHelper.GetResponse(reqUrl, ref json, ref resErrMsg))
            {
                try
                {
                    // The server can answer "-1" or "-2" in place of JSON; both give null, the
                    // same as a failed request, so callers cannot tell these cases apart.
                    if (json == "-1" || json == "-2")
                    {
                        return null;
                    }
                    else
                    {
                        return JsonConvert.DeserializeObject<YunGuanApps>(json);
                    }
                }
                catch (Exception ex)
                {
                    // The message and stack trace go to the log under code 1706 with this file's
                    // name as the location.
                    LogManager.WriteLog(1706, ErrorNoteStruct.ErrorSource.Client, "Common+YunGuanAppsHelper.cs", string.Format("{0}:{1}", ex.Message, ex.StackTrace));
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取天翼账号应安装服省
        /// </summary>
        /// <param name="inUserId"></param>
        /// <returns></returns>
        public static List<AppDownLoadDetail> GetTianYiForcePushApps(string inUserId)
        {
            string reqUrl = string.Format("{0}?userId={1}", Config.GetObj.GetTianYiForePushAppsUrl, inUserId);
            string json = "";
            string resErrMsg = "";
            if (HttpHelper.GetResponse(reqUrl, ref json, ref resErrMsg))
            {
                try
                {
                    // This method has no "-1"/"-2" check; a body that is not a JSON array makes
                    // deserialization throw, which is logged and gives null.
                    return JsonConvert.DeserializeObject<List<AppDownLoadDetail>>(json);
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(1706, ErrorNoteStruct.ErrorSource.Client, "Common+YunGuanAppsHelper.cs", string.Format("{0}:{1}", ex.Message, ex.StackTrace));
                    return null;
                }
            }
            return null;
        }
    }
}
