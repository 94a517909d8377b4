namespace Communication
{
    /// <summary>
    /// 手机信息（精灵返回）；容量单位为字节
    /// </summary>
    public class PhoneInfo
    {
        /// <summary>
        /// Field names have to match the keys in the phone's JSON, because the object is filled by
        /// ToObject. Renaming a field loses its value.
        /// </summary>
        public string manifacture;
        public string Brand;
        public string IMEI;
        public string IMSI;
        public string wifiAddress;
        /// <summary>精灵的版本</summary>
        public string appVersionName;
        /// <summary>Android 版本</summary>
        public string Version;
        public string resolution;
        /// <summary>SD 卡路径，空为 /mnt/sdcard</summary>
        public string sdPath;
        /// <summary>
        /// rom/use_rom and sd_rom/use_sd_rom are total and used bytes of internal storage and the
        /// SD card.
        /// </summary>
        public long rom;
        public long use_rom;
        public long sd_rom;
        public long use_sd_rom;
        public long music_size;
        public long video_size;
        public long txt_size;
        public long img_size;
        public int system_app_num;
        public int user_app_num;
        public int total_video_num;
        public int total_txt_num;
        public int total_photo_num;
    }
}
