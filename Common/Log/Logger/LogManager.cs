using System;
using System.IO;
using System.Windows.Forms;
using Entity;

namespace Common.Log.Logger
{
    /// <summary>
    /// 日志，写入程序目录下的 Log\yyyyMMdd.log
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// The lock serialises appends from threads of this process only. It does not cover other
        /// processes writing the same file.
        /// </summary>
        private static readonly object m_Lock = new object();

        public static void WriteLog(int code, ErrorNoteStruct.ErrorSource source, string location, string message)
        {
            try
            {
                // One file per day, named from the current date. Any failure is swallowed, so
                // logging never throws.
                string dir = string.Format(@"{0}\Log", Application.StartupPath);
                lock (m_Lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(string.Format(@"{0}\{1:yyyyMMdd}.log", dir, DateTime.Now),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}{5}", DateTime.Now, code, source, location, message, Environment.NewLine));
                }
            }
            catch { }
        }
    }
}
