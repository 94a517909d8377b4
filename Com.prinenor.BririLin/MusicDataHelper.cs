/*
 * Moves music files between this computer and the connected device, and reports how each transfer
 * is going. There are two transfer routes. The sync-service route opens a sync service for each
 * call and hands this object to it as the progress monitor. The connection route passes WriteFile
 * or ReadFile to the device connection, and those callbacks use the m_Write or m_Read stream. Each
 * transfer method overwrites the shared progress, cancel and pause fields before it starts, so two
 * overlapping transfers on one instance would replace each other's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Communication;

namespace Com.prinenor.BririLin
{
    public class MusicDataHelper : AdbAdapter.ISyncProgressMonitor
    {
        /// <summary>
        /// Only WriteFile writes to this stream; while it is null, WriteFile drops incoming
        /// buffers.
        /// </summary>
        private FileStream m_Write = null;
        /// <summary>
        /// Only ReadFile reads from this stream; while it is null, ReadFile returns -1.
        /// </summary>
        private FileStream m_Read = null;
        private SetProgress m_Progress;
        /// <summary>
        /// A single ProgressInfo object that start, advance and stop change in place, passing the
        /// same instance to m_Progress each time.
        /// </summary>
        private ProgressInfo m_PInfo;
        /// <summary>
        /// Set only by PushMusic; while it is null, isCanceled returns false.
        /// </summary>
        private WorkCancel m_WCancel;
        /// <summary>
        /// Set only by PushMusic; while it is null, Paused does nothing.
        /// </summary>
        private WorkPause m_WPause;

        public MusicDataHelper()
        { }


        public List<Music> GetContactData()
        {

            // Any exception is swallowed, so a null return means failure, which is different from
            // an empty list.
            List<Music> musicList = null;
            try
            {
                TianyiBLL.BLLAdb dl = TianyiBLL.BLLAdb.GetInstance();
                string Pid;
                // The pipe is opened with the same arguments before each connection call here, in
                // ExportMusic and in DeleteMusic.
                dl.OpenPipe(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber, "10328", "5021", out Pid);
                musicList = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetMusicList();

            }
            catch
            { }



            return musicList;
        }
		
		  /// <summary>
        /// 导出音频（根据路径）
        /// </summary>
        /// <param name="path">下载文件路径</param>
        /// <param name="savePath">本地文件夹路径</param>
        /// <returns></returns>
        public bool ExportMusic(string path, string savePath,long fileSize,SetProgress progress)
        {
            // fileSize becomes the progress denominator through start. The method returns false if
            // the sync channel does not open or any exception is thrown, and the service is closed
            // in finally once it has been created.
            AdbAdapter.ISynService m_AdbSyncService = null;
            try
            {
                //根据下载文件路径截取名称
                string fileName = System.IO.Path.GetFileName(path);
                // For example, savePath "D:\Music" and path "/sdcard/Music/a.mp3" give
                // "D:\Music\a.mp3"; on Windows, GetFileName accepts both separator kinds.
                savePath = string.Format("{0}\\{1}", savePath, fileName);
                m_Progress = progress;
                this.m_PInfo = new ProgressInfo();
                m_PInfo.index = 0;
                m_PInfo.num = 0;
                // An export has no cancel or pause of its own; those of an earlier push are dropped.
                m_WCancel = null;
                m_WPause = null;
                m_AdbSyncService = new AdbAdapter.SyncService(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber);
                if (!m_AdbSyncService.openSync())
                {
                    return false;
                }
                //开始进度条
                start(fileSize);
                return m_AdbSyncService.doPullFile(path, savePath, this);

            }
            catch
            {
                return false;
            }
            finally
            {
                //释放m_AdbSyncService
                if (m_AdbSyncService != null)
                {
                    m_AdbSyncService.close();
                }
            }
        }
        /// <summary>
        /// 导出音频
        /// </summary>
        /// <param name="path">音频路径</param>
        /// <param name="savePath">保存位置</param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public bool ExportMusic(string path, string savePath, SetProgress progress)
        {
            // FileMode.Create truncates any existing local file. The connection then delivers the
            // audio in chunks through WriteFile, and when the connection reports failure the
            // partial file is removed.
            try
            {
                TianyiBLL.BLLAdb dl = TianyiBLL.BLLAdb.GetInstance();
                string fileName = System.IO.Path.GetFileName(path);
                savePath = string.Format("{0}\\{1}", savePath, fileName);
                // FileShare.None stops other processes from opening the file while it is being
                // filled.
                m_Write = new FileStream(savePath, FileMode.Create, FileAccess.Write, FileShare.None);
                string Pid;
                dl.OpenPipe(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber, "10328", "5021", out Pid);

                bool result= TianyiBLL.CurrentDeviceDetailInfo.ShortConect.ExportMusic(path, progress, WriteFile);
                if (!result)
                {
                    // Closed first: an open file cannot be deleted.
                    m_Write.Close();
                    if (File.Exists(savePath))
                    {
                        File.Delete(savePath);
                    }
                }

                return result;
            }
            catch
            { }
            finally
            {
                // The stream is disposed on every path once it has been created, including the
                // early return and the exception path.
                if (m_Write != null)
                {
                    m_Write.Dispose();
                    m_Write.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="buffer"></param>
        private void WriteFile(byte[] buffer)
        {
            if (m_Write != null)
            {
                // Each chunk is written in full and flushed at once, so the bytes are on disk
                // before the next chunk arrives.
                m_Write.Write(buffer, 0, buffer.Length);
                m_Write.Flush();
            }
        }
        /// <summary>
        /// 获取手机信息
        /// </summary>
        /// <returns></returns>
        public PhoneInfo GetFreeSpaces()
        {
            // Unlike the other device queries in this class, this one opens no pipe first.
            return TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetPhoneDetailInfo();
        }

        /// <summary>
        /// 上传音频(手机：存储空间充足时)
        /// </summary>
        /// <param name="path">文件全路径</param>
        /// <param name="progress">进度</param>
        /// <param name="cancel">取消</param>
        /// <param name="pause">暂停</param>
        /// <returns></returns>
        public bool PushMusic(string path, SetProgress progress, WorkCancel cancel, WorkPause pause)
        {
            // Pushes the file to the device's Music folder over the sync service, then registers
            // it with the device. The method returns true only if both steps succeed, and a
            // missing local file returns false before any state changes.
            AdbAdapter.ISynService m_AdbSyncService = null;
            try
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                m_Progress = progress;
                this.m_PInfo = new ProgressInfo();
                m_PInfo.index = 0;
                m_PInfo.num = 0;
                // These delegates are stored so that Paused and isCanceled can reach them during
                // the push.
                m_WPause = pause;
                m_WCancel = cancel;
                m_AdbSyncService = new AdbAdapter.SyncService(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber);
                if (!m_AdbSyncService.openSync())
                {
                    return false;
                }
                // "/mnt/sdcard" is used when no SD path is known. For example, an empty sdPath and
                // the path "C:\a\song.mp3" give "/mnt/sdcard/Music/song.mp3".
                string sd = string.IsNullOrEmpty(TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.sdPath) ?
                    "/mnt/sdcard" : TianyiBLL.CurrentDeviceDetailInfo.PhoneDetailInfo.sdPath;
                string savePath = string.Format("{0}/Music/{1}", sd, System.IO.Path.GetFileName(path));

                bool result = m_AdbSyncService.doPushFile(path, savePath, this);
                if (!result)
                {
                    return false;
                }

               // AddMusic is given the device-side path that was just written, and it runs on a
               // clone of the connection.
               SortConnectPhone connect=TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();

                return connect.AddMusic(savePath);
            }
            catch
            {
                return false;
            }
            finally
            {
                //释放m_AdbSyncService
                if (m_AdbSyncService != null)
                {
                    m_AdbSyncService.close();
                }
            }
        }
        /// <summary>
        /// 上传音频（手机：存储空间不足时）
        /// </summary>
        /// <param name="path"></param>
        /// <param name="progress"></param>
        /// <param name="cancel"></param>
        /// <param name="pause"></param>
        /// <returns></returns>
        public bool UpLoadMusic(string path, SetProgress progress, WorkCancel cancel, WorkPause pause)
        {
            // Uses no sync service: the connection pulls bytes through ReadFile, given the file
            // name and length. cancel and pause go straight to the connection and are not stored
            // in the fields, so isCanceled and Paused have no part in this route.
            try
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                m_Read = new FileStream(path, FileMode.Open, FileAccess.Read);
                SortConnectPhone connect = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.Clone();
                return connect.AddMusic(System.IO.Path.GetFileName(path), m_Read.Length, progress, ReadFile, cancel, pause);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (m_Read != null)
                {
                    m_Read.Dispose();
                    m_Read.Close();
                }
            }
        }

        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public int ReadFile(byte[] buffer)
        {
            if (m_Read != null)
            {
                // Waits 2 ms before each read. The result is the number of bytes read, which is 0
                // at end of file.
                Thread.Sleep(2);
                return m_Read.Read(buffer, 0, buffer.Length);
            }
            return -1;
        }

        /// <summary>
        /// 删除音频
        /// </summary>
        /// <param name="info">ids</param>
        /// <returns></returns>
        public bool DeleteMusic(DeleteMusicInfo info)
        {
            try
            {
                // Opens the pipe and returns the connection's result; an exception yields false.
                TianyiBLL.BLLAdb dl = TianyiBLL.BLLAdb.GetInstance();
                string Pid;
                dl.OpenPipe(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber, "10328", "5021", out Pid);

                return TianyiBLL.CurrentDeviceDetailInfo.ShortConect.DeleteMusic(info);

            }
            catch{}

            return false;
        }

        /// <summary>
        /// 时间转换
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string toTime(long time)
        {
            // Converts milliseconds to mm:ss. For example, 125000 gives 125 s, which is 2 minutes
            // and 5 seconds, so "02:05". The modulo drops whole hours, so 3725000 also gives
            // "02:05".
            time = time / 1000;
            long minute = time / 60;
            long second = time % 60;
            minute = minute % 60;
            return string.Format("{0}:{1}", minute.ToString("00"), second.ToString("00"));
        }

        /// <summary>
        /// 前进
        /// </summary>
        /// <param name="work"></param>
        public void advance(long work)
        {
            if (m_Progress != null)
            {
                // The numerator is replaced, not added to, so callers pass the running total of
                // work done.
                m_PInfo.numerator = work;
                m_Progress(m_PInfo);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <returns></returns>
        public bool isCanceled()
        {
            if (m_WCancel != null)
            {
                // Returns whatever the caller's cancel delegate reports at the moment of the call.
                return this.m_WCancel();
            }
            return false;
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="totalWork"></param>
        public void start(long totalWork)
        {
            if (m_Progress != null)
            {
                // Resets the numerator and sets the total; it does nothing while no progress
                // callback is set.
                m_PInfo.numerator = 0;
                m_PInfo.denominator = totalWork;
                m_Progress(m_PInfo);
            }
        }

        /// <summary>
        /// 子任务
        /// </summary>
        /// <param name="name"></param>
        public void startSubTask(String name)
        { }

        /// <summary>
        /// Forwards to the pause delegate stored by PushMusic, if there is one.
        /// </summary>
        public void Paused()
        {
            if (m_WPause != null)
            {
                m_WPause();
            }
        }
        public void stop()
        {
            if (m_Progress != null)
            {
                // 1 over 1 marks the transfer complete, whatever total start was given.
                m_PInfo.numerator = 1;
                m_PInfo.denominator = 1;
                m_Progress(m_PInfo);
            }
        }
    }
}
