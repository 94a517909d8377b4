/*
 * Phone content kinds; the capitalized names alias lowercase members' values.
 */
namespace Common.Enmu
{
    public enum EnumMobileContentType
    {
        app,
        music,
        video,
        book,
        photo,
        others,
        Music = music, Video = video, Eook = book, Picture = photo, OtherType = others
    }
}
