namespace Common.Enmu
{
    /// <summary>
    /// Unnumbered. "others" is the catch-all and stays last.
    /// </summary>
    public enum EnumMobileContentType
    {
        app,
        music,
        video,
        book,
        photo,
        others
    }
}
