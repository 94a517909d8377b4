namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// TransparentControl 的遮罩方式：颜色或图片
    /// </summary>
    public enum enumMaskType
    {
        Color,
        Image
    }
}
