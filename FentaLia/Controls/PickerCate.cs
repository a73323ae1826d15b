using Xamarin.Forms;

namespace FentaLia.Controls
{
    /// <summary>
    /// The colours are bindable; the other settings are plain, non-bindable. The border line is on
    /// by default, and width and radius are 0 unless set.
    /// </summary>
    public class PickerCate : Picker
    {
        /// <summary>
        /// 边框线宽度
        /// </summary>
        public int BorderLineWidth { get; set; }
        /// <summary>
        /// 圆角
        /// </summary>
        public float CornerRadius { get; set; }
        /// <summary>
        /// 是否有边框线
        /// </summary>
        public bool BorderLine { get; set; } = true;
        /// <summary>
        /// 边框线颜色
        /// </summary>
        public static readonly BindableProperty BorderLineColorProperty = BindableProperty.Create("BorderLineColor", typeof(Color), typeof(PickerCate), Color.Default);
        public Color BorderLineColor
        {
            get { return (Color)GetValue(BorderLineColorProperty); }
            set { SetValue(BorderLineColorProperty, value); }
        }
    }
}
