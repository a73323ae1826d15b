/*
 * Menu row model with plain id, icon and name, and a background colour that notifies on change so
 * a row can be recoloured in place; it starts white.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public class KnowlMenuItem : BaseViewModel
    {
        public string ID { get; set; }
        public string ItemLeftIcon { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// 按钮背景色
        /// </summary>
        private Color knowlMenuItemBgColor;
        public Color KnowlMenuItemBgColor
        {
            get { return knowlMenuItemBgColor; }
            set
            {
                // Assigning the current colour raises nothing.
                if (knowlMenuItemBgColor != value)
                {
                    knowlMenuItemBgColor = value;
                    OnPropertyChanged("KnowlMenuItemBgColor");
                }
            }
        }
        public KnowlMenuItem()
        {
            KnowlMenuItemBgColor = Color.White;
        }
    }
}
