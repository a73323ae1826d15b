/*
 * Type option model whose selection border colour notifies on change and is seeded from an app
 * resource chosen by platform.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public partial class TypeItem: BaseViewModel
    {
        /// <summary>
        /// 标识
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 类型选择边框
        /// </summary>
        private Color typeSelectBorder;
        /// <summary>
        /// Holds only the initial resource colour; the property reads and writes the other field.
        /// </summary>
        private Color _typeSelectBorder;
        public Color TypeSelectBorder
        {
            get { return typeSelectBorder; }
            set
            {
                if (typeSelectBorder != value)
                {
                    typeSelectBorder = value;
                    OnPropertyChanged("TypeSelectBorder");
                }
            }
        }
        public TypeItem()
        {
            // Android uses the NavigationColor resource and every other platform
            // iOSNavigationColor; a missing key or a non-Color value makes this line throw.
            if (Device.RuntimePlatform == "Android")
            {
                _typeSelectBorder = (Color)Application.Current.Resources["NavigationColor"];//安卓导航颜色
            }
            else
            {
                _typeSelectBorder = (Color)Application.Current.Resources["iOSNavigationColor"];//苹果导航颜色
            }
            TypeSelectBorder = _typeSelectBorder;
        }
    }
}
