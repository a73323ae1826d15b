/*
 * Pay menu entry with plain id and name and a background colour that raises a change notification
 * only when it differs, starting white.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public class PayMenuItem : BaseViewModel
    {
        public string ID { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// 按钮背景色
        /// </summary>
        private Color payMenuItemBgColor;
        public Color PayMenuItemBgColor
        {
            get { return payMenuItemBgColor; }
            set
            {
                // Equal colours are skipped, so reapplying the current colour triggers no binding
                // update.
                if (payMenuItemBgColor != value)
                {
                    payMenuItemBgColor = value;
                    OnPropertyChanged("PayMenuItemBgColor");
                }
            }
        }
        public PayMenuItem()
        {
            PayMenuItemBgColor = Color.White;
        }
    }
}
