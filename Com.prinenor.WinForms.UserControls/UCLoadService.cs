namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// “正在检测手机”页的帮助栏：驱动下载、说明和客服，与 USB 调试页的 UC_DeBugService 相同
    /// </summary>
    public class UCLoadService : UC_DeBugService
    {
    }
}
