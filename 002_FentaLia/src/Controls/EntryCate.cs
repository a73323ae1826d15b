using Xamarin.Forms;

namespace FentaLia.Controls
{
    /// <summary>
    /// Plain, non-bindable settings. The border line is on by default and its width is 0 unless
    /// set.
    /// </summary>
    public class EntryCate : Entry
    {
        /// <summary>
        /// 边框线宽度
        /// </summary>
        public int BorderLineWidth { get; set; }
        /// <summary>
        /// 是否有边框线
        /// </summary>
        public bool BorderLine { get; set; } = true;
    }
}
