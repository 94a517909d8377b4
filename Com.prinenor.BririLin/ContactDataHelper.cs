/*
 * Fetches the current device's contact list and writes chosen contacts to a CSV file.
 * GetContactData opens a pipe to the device through the adb helper, then asks the device's short
 * connection for contacts of the given type. Any exception along the way is swallowed and yields
 * null. ExportCSV builds the whole text in memory and then overwrites the target file in the
 * gb2312 encoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Com.prinenor.WinForms.UserControls;
using Communication;
using System.IO;

namespace Com.prinenor.BririLin
{
    /// <summary>
    /// 联系人工作类
    /// </summary>
    public class ContactDataHelper
    {
        public List<Contact> GetContactData(int type)
        {
            // Stays null if anything throws, so callers must check for null instead of catching
            // exceptions.
            List<Contact> clist = null;
            try
            {
                TianyiBLL.BLLAdb adb = TianyiBLL.BLLAdb.GetInstance();
                string output = "";
                // The output text from OpenPipe is not examined, so the contact request runs
                // whatever the pipe reports, unless OpenPipe throws.
                adb.OpenPipe(TianyiBLL.CurrentDeviceDetailInfo.DeviceNumber, "10328", "5021", out output);
                clist = TianyiBLL.CurrentDeviceDetailInfo.ShortConect.GetContactList(type);
            }
            catch { }
            return clist;
        }
        /// <summary>
        /// 导出CSV
        /// </summary>
        /// <param name="SelectRow"></param>
        /// <param name="headers"></param>
        /// <param name="contactList"></param>
        /// <param name="path"></param>
        public void ExportCSV(int[] SelectRow, HColumnHeader[] headers, List<Communication.Contact> contactList, string path)
        {
            //导出Excel
            StringBuilder builder = new StringBuilder();
            //header
            foreach (HColumnHeader header in headers)
            {
                // Headers with empty CHText are skipped, but the body always writes exactly three
                // fields (name, phone, email). Every line, header included, ends with a trailing
                // comma.
                if (!string.IsNullOrEmpty(header.CHText))
                {
                    builder.Append(header.CHText + ",");
                }
            }
            builder.Append("\n");
            //body
            foreach (int rowIndex in SelectRow)
            {
                // Indices at or past the end of the list are skipped silently, while a negative
                // index makes the list indexer throw ArgumentOutOfRangeException.
                if (rowIndex < contactList.Count)
                {
                    Contact c = contactList[rowIndex];
                    // Fields are not quoted, so commas are replaced with spaces to keep the
                    // columns aligned. A null name, phone or email is written as empty.
                    builder.Append((c.name ?? "").Replace(",", " ") + ",");
                    builder.Append((c.phone ?? "").Replace(",", " ") + ",");
                    builder.Append((c.email ?? "").Replace(",", " ") + ",");
                    builder.Append("\n");
                }
            }
            // The false argument truncates any existing file, so each export replaces the file
            // rather than appending to it.
            using (System.IO.StreamWriter output = new System.IO.StreamWriter(path, false, System.Text.Encoding.GetEncoding("gb2312")))
            {
                output.Write(builder.ToString());
                output.Flush();
                output.Dispose();
                output.Close();
            }
        }
    }
}
