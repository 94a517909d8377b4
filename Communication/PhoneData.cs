namespace Communication
{
    /// <summary>
    /// 联系人；name 可能为空
    /// </summary>
    public class Contact
    {
        public string contactid;
        public string name;
        public string phone;
        public string email;
    }

    /// <summary>
    /// 手机上的音乐；duration 为毫秒，size 为字节，path 为手机上的路径
    /// </summary>
    public class Music
    {
        public long id;
        public string title;
        public long duration;
        public string artist;
        public string album;
        public long size;
        public string path;
    }

    /// <summary>
    /// 要删除的音乐
    /// </summary>
    public struct DeleteMusicInfo
    {
        public long id;
        public string path;
    }

    /// <summary>
    /// 手机上的图片：path 为手机上的路径（也作图片的标识）
    /// </summary>
    public class pictureItemInfo
    {
        public string path;
        public string name;
    }

    /// <summary>
    /// 手机上的文件（图片、视频、电子书）
    /// </summary>
    public class PhoneFile
    {
        public string path;
        public string name;
        public long size;
    }
}
