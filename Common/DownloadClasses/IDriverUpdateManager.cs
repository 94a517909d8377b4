using System;
using System.Collections.Generic;
using Common.Log.Logger;
using System.Data;
using Entity;

namespace Common.DownloadClasses
{
    /// <summary>
    /// Three overloads check for updates, each returning the result in a different form.
    /// BeginDownLoad reports progress for each driver through dataReceive and reports the end
    /// through finishDataReceive. CancelHttp stops the download that is running.
    /// </summary>
    public interface IDriverUpdateManager
    {
        /// <summary>
        /// 得到更新列表
        /// </summary>
        /// <param name="UpdateList">返回更新列表</param>
        /// <returns></returns>
        Boolean CheckDriverHasUpdate(out DataSet UpdateList);

        /// <summary>
        /// 检查驱动是否有更新
        /// </summary>
        /// <returns></returns>
        Boolean CheckDriverHasUpdate();

        /// <summary>
        /// 检查驱动是否有更新
        /// </summary>
        /// <param name="PhoneDriverUpdateList">返回需要更新的驱动列表</param>
        /// <returns></returns>
        Boolean CheckDriverHasUpdate(out List<PhoneDeviceDriver> PhoneDriverUpdateList);

        /// <summary>
        /// 开始下载
        /// </summary>
        void BeginDownLoad(List<PhoneDeviceDriver> downLoadList, string mainPath, DownDriverProgressChanaged dataReceive, DownDriverCompleted finishDataReceive);

        /// <summary>
        /// 停止下载
        /// </summary>
        void CancelHttp();
    }
}
