using System.Windows.Forms;
using Common.Enum;

namespace Com.prinenor.WinForms.UserControls
{
    /// <summary>
    /// 主窗口内容页的基类
    /// </summary>
    public class UCMainContentPanel : UserControl
    {
        /// <summary>
        /// 页面对应的菜单
        /// </summary>
        public EnumMenuName MenuName { get; set; }

        /// <summary>
        /// 切换到本页时执行
        /// </summary>
        public virtual void JumpDo()
        {
        }

        /// <summary>
        /// 恢复初始状态
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// 手机断开
        /// </summary>
        public virtual void Disconnect()
        {
        }

        /// <summary>
        /// 手机已连接
        /// </summary>
        public virtual void Connect()
        {
        }
    }
}
