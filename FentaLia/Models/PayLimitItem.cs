/*
 * Payment-period option model: LimitPrice and the border and background colours notify when they
 * change, so an option can be highlighted and repriced in place, while ID and LimitName are plain.
 * New items start with a light grey border and a white background.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public class PayLimitItem : BaseViewModel
    {
        public string ID { get; set; }
        /// <summary>
        /// The price is kept as a string, so formatting is up to whoever sets it; null is accepted.
        /// </summary>
        private string limitPrice;
        public string LimitPrice
        {
            get { return limitPrice; }
            set
            {
                if (limitPrice != value)
                {
                    limitPrice = value;
                    OnPropertyChanged("LimitPrice");
                }
            }
        }
        public string LimitName { get; set; }
        /// <summary>
        /// 条目外边框
        /// </summary>
        private Color payMenuLimitBorderColor;
        public Color PayMenuLimitBorderColor
        {
            get { return payMenuLimitBorderColor; }
            set
            {
                if (payMenuLimitBorderColor != value)
                {
                    payMenuLimitBorderColor = value;
                    OnPropertyChanged("PayMenuLimitBorderColor");
                }
            }
        }
        /// <summary>
        /// 条目背景
        /// </summary>
        private Color payMenuLimitBgColor;
        public Color PayMenuLimitBgColor
        {
            get { return payMenuLimitBgColor; }
            set
            {
                if (payMenuLimitBgColor != value)
                {
                    payMenuLimitBgColor = value;
                    OnPropertyChanged("PayMenuLimitBgColor");
                }
            }
        } 

        public PayLimitItem()
        {
            // Both defaults are set through the notifying setters, the border from a hex string.
            PayMenuLimitBorderColor = Color.FromHex("#ececec");
            PayMenuLimitBgColor = Color.White;
        }
    }
}
