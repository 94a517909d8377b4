using System;
using System.Data;
using Common;
using TianyiDAL;

namespace TianyiBLL
{
    /// <summary>
    /// 使用记录：每次启动的时间和版本（本地表 OperatorLog）
    /// </summary>
    public class OperatorLogManager
    {
        public static readonly OperatorLogManager Instance = new OperatorLogManager();

        private OperatorLogManager()
        {
        }

        /// <summary>
        /// 记下本次启动
        /// </summary>
        public void StartTime()
        {
            DataSet set = LocalStore.Load("OperatorLog", "StartTime:System.DateTime", "Edition");
            set.Tables[0].Rows.Add(DateTime.Now, SystemInfo.Edition);
            LocalStore.Save(set);
        }
    }
}
