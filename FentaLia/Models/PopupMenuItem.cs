/*
 * Popup menu entry with plain icon, id and text, and a selection colour that raises a change
 * notification only when it differs.
 */
using FentaLia.ViewModels;
using Xamarin.Forms;

namespace FentaLia.Models
{
    /// <summary>
    /// 弹出菜单条目
    /// </summary>
    public class PopupMenuItem : BaseViewModel
    {
        /// <summary>
        /// 图标
        /// </summary>
        public string Icon { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        public string MenuID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string MenuText { get; set; }
        /// <summary>
        /// 选择颜色
        /// </summary>
        private Color menuSelectColor;
        public Color MenuSelectColor
        {
            get { return menuSelectColor; }
            set
            {
                if (menuSelectColor != value)
                {
                    menuSelectColor = value;
                    OnPropertyChanged("MenuSelectColor");
                }
            }
        }
        /// <summary>
        /// The constructor sets nothing, so MenuSelectColor holds default(Color) until assigned.
        /// </summary>
        public PopupMenuItem()
        {
        }
    }
}
