namespace Entity
{
    /// <summary>
    /// 手机驱动
    /// </summary>
    public class PhoneDeviceDriver
    {
        public string DownURL { get; set; }
        public string SavePath { get; set; }
        public int DownLoadStatus { get; set; }
    }
}
