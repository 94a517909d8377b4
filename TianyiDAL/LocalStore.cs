using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TianyiDAL
{
    /// <summary>
    /// 本地数据：每张表一个 DataSet XML 文件，放在程序目录的 Data 文件夹
    /// </summary>
    public static class LocalStore
    {
        private static readonly object s_Lock = new object();

        public static string DataFolder
        {
            get { return Path.Combine(Application.StartupPath, "Data"); }
        }

        /// <summary>
        /// 读出一张表；文件不存在时返回空表。columns 为 "名称" 或 "名称:类型"（类型如 System.Boolean）
        /// </summary>
        public static DataSet Load(string tableName, params string[] columns)
        {
            DataSet set = new DataSet(tableName + "Set");
            DataTable table = set.Tables.Add(tableName);
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType(parts[1]) : typeof(string));
            }
            string path = GetPath(tableName);
            lock (s_Lock)
            {
                if (File.Exists(path))
                {
                    set.ReadXml(path, XmlReadMode.IgnoreSchema);
                }
            }
            return set;
        }

        /// <summary>
        /// 保存 Load 读出的表
        /// </summary>
        public static void Save(DataSet set)
        {
            lock (s_Lock)
            {
                Directory.CreateDirectory(DataFolder);
                set.WriteXml(GetPath(set.Tables[0].TableName), XmlWriteMode.IgnoreSchema);
            }
        }

        private static string GetPath(string tableName)
        {
            return Path.Combine(DataFolder, tableName + ".xml");
        }
    }
}
