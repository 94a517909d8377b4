/*
 * Asks AutoUpdate.AppUpdater for its update file list and reports whether any file is pending,
 * throwing ApplicationException when the list cannot be obtained.
 */
using System;
using System.Collections.Generic;

namespace Common.DownLoadManager
{
    public class UpdateManager
    {
        /// <summary>
        /// 检查时候有更新
        /// </summary>
        /// <returns></returns>
        public static bool CheckExsitUpdate()
        {
            string mainAppExe = "";
            AutoUpdate.AppUpdater updater = new AutoUpdate.AppUpdater();
            List<AutoUpdate.UpdateFile> filesList;
            if (!updater.CheckForUpdate(ref mainAppExe, out filesList))
            {
                throw new ApplicationException("无法取得更新列表");
            }
            // A null list and an empty list both mean there is no update.
            return filesList != null && filesList.Count > 0;
        }
    }
}
