using System.Data;
using Entity.WelCome;
using TianyiDAL;

namespace TianyiBLL.DownLoad
{
    /// <summary>
    /// 手机外壳（本地表 OuterSkin，按 VID、PID 查找）
    /// </summary>
    public class BLLPhone
    {
        /// <summary>
        /// 找不到时返回 null，调用方用默认外壳
        /// </summary>
        public OuterSkinOfPhoneScreen GetOuterSkinByID(string vid, string pid)
        {
            DataSet set = LocalStore.Load("OuterSkin", "VID", "PID", "ImgPath", "X:System.Int32", "Y:System.Int32",
                "ScreenWidth:System.Int32", "ScreenHeight:System.Int32", "SkinWidth:System.Int32", "SkinHeight:System.Int32");
            foreach (DataRow row in set.Tables[0].Rows)
            {
                if (string.Equals(row["VID"].ToString(), vid, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(row["PID"].ToString(), pid, System.StringComparison.OrdinalIgnoreCase))
                {
                    return new OuterSkinOfPhoneScreen
                    {
                        ImgPath = row["ImgPath"].ToString(),
                        X = (int)row["X"],
                        Y = (int)row["Y"],
                        ScreenWidth = (int)row["ScreenWidth"],
                        ScreenHeight = (int)row["ScreenHeight"],
                        SkinWidth = (int)row["SkinWidth"],
                        SkinHeight = (int)row["SkinHeight"]
                    };
                }
            }
            return null;
        }
    }
}
