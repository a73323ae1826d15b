using Xamarin.Forms;

namespace FentaLia.Models
{
    /// <summary>
    /// Plain values. Changing them raises no notification.
    /// </summary>
    public class PopToastStyle
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public int WidthRequest { get; set; }
        /// <summary>
        /// 圆角
        /// </summary>
        public int CornerRadius { get; set; }
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackgroundColor { get; set; }
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor { get; set; }
        /// <summary>
        /// 文字颜色
        /// </summary>
        public Color TextColor { get; set; }
    }
}
