using Xamarin.Forms;

namespace FentaLia.Controls
{
    /// <summary>
    /// The colours are bindable; the other settings are plain, non-bindable. The border line is on
    /// by default and its width is 0 unless set.
    /// </summary>
    public class EditorCate: Editor
    {
        /// <summary>
        /// 边框线宽度
        /// </summary>
        public int BorderLineWidth { get; set; }
        /// <summary>
        /// 是否有边框线
        /// </summary>
        public bool BorderLine { get; set; } = true;
        /// <summary>
        /// 背景颜色
        /// </summary>
        public static readonly BindableProperty BackgroundCateColorProperty = BindableProperty.Create("BackgroundCateColor", typeof(Color), typeof(EditorCate), Color.Default);
        public Color BackgroundCateColor
        {
            get { return (Color)GetValue(BackgroundCateColorProperty); }
            set { SetValue(BackgroundCateColorProperty, value); }
        }
        /// <summary>
        /// 边框线颜色
        /// </summary>
        public static readonly BindableProperty BorderLineColorProperty = BindableProperty.Create("BorderLineColor", typeof(Color), typeof(EditorCate), Color.Default);
        public Color BorderLineColor
        {
            get { return (Color)GetValue(BorderLineColorProperty); }
            set { SetValue(BorderLineColorProperty, value); }
        }

    }
}
