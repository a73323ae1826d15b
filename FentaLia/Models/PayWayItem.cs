/*
 * Payment-method row: plain id, image and name, plus an icon colour and a separator-line
 * visibility flag that notify on change. It starts with a light grey icon colour and the line
 * shown.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public class PayWayItem : BaseViewModel
    {
        public string ID { get; set; }
        /// <summary>
        /// ImgSource is an auto-property, so replacing it raises no change notification.
        /// </summary>
        public ImageSource ImgSource { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// 条目按钮颜色
        /// </summary>
        private Color itemIconColor;
        public Color ItemIconColor
        {
            get { return itemIconColor; }
            set
            {
                if (itemIconColor != value)
                {
                    itemIconColor = value;
                    OnPropertyChanged("ItemIconColor");
                }
            }
        }
        /// <summary>
        /// 线是否可见
        /// </summary>
        private bool isBoxViewVisible;
        public bool IsBoxViewVisible
        {
            get { return isBoxViewVisible; }
            set
            {
                if (isBoxViewVisible != value)
                {
                    isBoxViewVisible = value;
                    OnPropertyChanged("IsBoxViewVisible");
                }
            }
        }
        public PayWayItem()
        {
            // Both defaults pass through the notifying setters; the icon colour comes from a hex
            // string.
            ItemIconColor = Color.FromHex("#dfdfdf");
            IsBoxViewVisible = true;
        }
    }
}
