using System;

namespace Common.Enum
{
    /// <summary>
    /// The numbers are explicit, so they can be stored or sent without depending on declaration
    /// order.
    /// </summary>
    public enum DownStatus
    {
        /// <summary>
        /// 安装前下载
        /// </summary>
        BeForeDown = 0,
        /// <summary>
        /// 下载中
        /// </summary>
        DownIng = 1,
        /// <summary>
        /// 下载完成   可以安装
        /// </summary>
        DownedInstall = 2,
        /// <summary>
        /// 已安装
        /// </summary>
        InstallDrivered = 3,
        /// <summary>
        /// 下载出错
        /// </summary>
        DownError=4,
        /// <summary>
        /// 安装出错
        /// </summary>
        InstallError =5
    }

    /// <summary>
    /// Unnumbered, so the values follow declaration order, starting with welcome = 0.
    /// </summary>
    public enum EnumMenuName
    {
        /// <summary>
        /// 欢迎页面
        /// </summary>
        welcome,
        /// <summary>
        /// 应用
        /// </summary>
        app,
        /// <summary>
        /// 视频
        /// </summary>
        video,
        /// <summary>
        /// 电子书
        /// </summary>
        book,
        /// <summary>
        /// 图片
        /// </summary>
        photo,
        /// <summary>
        /// 联系人
        /// </summary>
        contact,
        /// <summary>
        /// 音乐
        /// </summary>
        music,
        // 菜单按钮与内容面板使用的名称
        WelcomeMenu = welcome, AppMenu = app, VideoMenu = video, BookMenu = book, PhotoMenu = photo, ContactMenu = contact, MusicMenu = music,
        NONE = welcome, App = app, Video = video, Book = book, Photo = photo, Contact = contact, Music = music
    }

    /// <summary>
    /// The codes start at 10000, which keeps them apart from small status values. Keep new codes in
    /// this range and unique.
    /// </summary>
    public enum IntallErrorCode : int
    {
        /// <summary>
        /// 未知（未知）
        /// </summary>
        Unknown = 10000,
        /// <summary>
        /// 老版本SDK（老版本SDK，未知）
        /// </summary>
        OldSDKError = 10001,
        /// <summary>
        /// 没有空间或者包验证失败（没有空间或者包验证失败，该手机无访问权限,请检查手机安全策略，或手机是否支持USB传输）
        /// </summary>
        NoSpacesOrValiFail = 10002,
        /// <summary>
        /// 没有空间（没有空间）
        /// </summary>
        NoSpaces = 10003,
        /// <summary>
        /// apk文件解析失败（apk文件解析失败）
        /// </summary>
        ApkInvilid = 10004,
        /// <summary>
        /// 存在重复PKG（存在重复PKG）
        /// </summary>
        Duplicate = 10005,
        /// <summary>
        /// 冲突应用（冲突应用）
        /// </summary>
        Conflicting = 10006,
        /// <summary>
        /// 密钥效验不过（密钥效验不过）
        /// </summary>
        KeyError = 10007,
        /// <summary>
        /// 设备未找到（设备未找到）
        /// </summary>
        DeviceNotFound = 10008,
        /// <summary>
        /// 超时（超时）
        /// </summary>
        Timeout = 10009,
        PINGMIG_10000 = Unknown,
        PINGMIG_10008 = DeviceNotFound,
        PINGMIG_10009 = Timeout
    }
}
