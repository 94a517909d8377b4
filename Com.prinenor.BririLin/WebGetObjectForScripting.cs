/*
 * Exposes a COM-visible object whose public methods let scripting callers read the login text, a
 * device description string and the edition, and start a download. Device fields come from
 * TianyiBLL.CurrentDeviceDetailInfo, with the OS version prefixed so it reads as Android. Download
 * requests go to the UC_Content_App given to the constructor, switching to that control's UI
 * thread when needed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common;


namespace Com.prinenor.BririLin
{
    [ComVisibleAttribute(true)]
    public class WebGetObjectForScripting
    {
        private UC_Content_App m_AppContent;
        public WebGetObjectForScripting( UC_Content_App appContent)
        {
            m_AppContent = appContent;
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        public string getUserInfo()
        {
            return Common.SystemInfo.LoginInfo;
        }

        /// <summary>
        /// 获取当前连接的手机信息
        /// </summary>
        public string getDeviceInfo()
        {
            //品牌,手机串号,SIM卡序列号,运行内存,机身存储,操作系统,分辨率  
            string ostr = TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.Version;
            // The contains-check is case-insensitive: "4.4.2" becomes "Android4.4.2", "Android
            // 5.0" is unchanged, and a null or empty version is left as it is.
            if (!string.IsNullOrEmpty(ostr) && !ostr.ToLower().Contains("android"))
            {
                ostr = string.Format( "Android{0}",ostr);
            }
            string resolution =  TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.resolution;
            string devInfo = Common.CommonFun.BuiltDeviceInfo(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.Brand,
                                       TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.IMEI,
                                       TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.IMSI,
                                       TianyiBLL.CurrentDeviceDetailInfo.FreePhone.ToString(),
                                       TianyiBLL.CurrentDeviceDetailInfo.FreeSDCard.ToString(),
                                       ostr,
                                       resolution
                                      );
            return devInfo;
        }
        /// <summary>
        /// 获取版本信息
        /// </summary>
        public string getVersion()
        {
            return Common.SystemInfo.Edition;
        }
        public void appDownload(string downParam)
        {
            // With no content control, the request is silently dropped.
            if (m_AppContent == null) return;
            // Script calls may arrive off the control's thread, so Invoke runs the download
            // synchronously on the UI thread, because touching a control from another thread is
            // not allowed.
            if (m_AppContent.InvokeRequired)
            {
                m_AppContent.Invoke(new EventHandler(delegate
                {
                    m_AppContent.ExectueDownTask(downParam);
                }));
            }
            else
            {
                m_AppContent.ExectueDownTask(downParam);
            }
        }
    }
 
}
