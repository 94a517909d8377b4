namespace Entity.WelCome
{
    /// <summary>
    /// 手机外壳图片和其中屏幕的位置、大小
    /// </summary>
    public class OuterSkinOfPhoneScreen
    {
        public string ImgPath { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }
        public int SkinWidth { get; set; }
        public int SkinHeight { get; set; }
    }
}
