using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// 自动更新：停止程序，按服务器的更新列表下载文件到各自的目录，保存新列表，再启动程序
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main()
        {
            AppUpdater updater = new AppUpdater();
            string mainAppExe = "";
            List<UpdateFile> files;
            // Exit code 1 means there is nothing to do. In that case nothing has been stopped,
            // downloaded or saved.
            if (!updater.CheckForUpdate(ref mainAppExe, out files) || files == null || files.Count == 0)
            {
                return 1;
            }
            string root = Application.StartupPath;
            // 停止程序和更新列表要求停止的软件、服务
            Stop(Path.GetFileNameWithoutExtension(mainAppExe));
            foreach (KillInfo kill in updater.GetKillListInfo())
            {
                if (kill.Type == SoftType.Service)
                {
                    using (ServiceController service = new ServiceController(kill.AppName))
                    {
                        // ServiceController.Stop only sends the stop request. It does not wait for
                        // the service to reach Stopped.
                        service.Stop();
                    }
                }
                else if (kill.Type == SoftType.Application)
                {
                    Stop(kill.AppName);
                }
            }
            List<string> dirs = updater.GetUpdateListDir();
            // Only entries at indices 1, 3, 5 and so on are created as directories under root.
            // Even-index entries are skipped.
            for (int i = 1; i < dirs.Count; i += 2)
            {
                Directory.CreateDirectory(Path.Combine(root, dirs[i]));
            }
            using (WebClient client = new WebClient())
            {
                foreach (UpdateFile file in files)
                {
                    // A failed download throws and ends the run. The main program then stays
                    // stopped and the new list is not saved.
                    client.DownloadFile(string.Format("{0}/{1}", updater.UpdateUrl, file.Name), Path.Combine(Path.Combine(root, file.DestDir), file.Name));
                }
            }
            // The new list is saved only after every file has downloaded.
            updater.SaveNewContent();
            foreach (StartInfo start in updater.GetStartListInfo())
            {
                Process.Start(Path.Combine(Path.Combine(root, start.AppLocation), start.AppName));
            }
            // The working directory is set to root so that relative paths in the main program
            // resolve against the install folder.
            Process.Start(new ProcessStartInfo(Path.Combine(root, mainAppExe)) { WorkingDirectory = root });
            return 0;
        }

        /// <summary>
        /// 等进程退出，10 秒后仍在运行的结束掉（不含自己）
        /// </summary>
        private static void Stop(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                // This only waits and never asks the process to close. Each instance may take up
                // to 10 s, so three instances can take 30 s.
                if (process.Id != Process.GetCurrentProcess().Id && !process.WaitForExit(10000))
                {
                    process.Kill();
                }
            }
        }
    }
}
