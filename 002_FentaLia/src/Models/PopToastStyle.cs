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
    }
}
