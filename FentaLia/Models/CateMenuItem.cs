/*
 * Holds one entry of a category menu. ID, icon and name are plain properties, while the background
 * colour raises a change notification through BaseViewModel so bound views can recolour the entry.
 */
using FentaLia.ViewModels;
using Xamarin.Forms;

namespace FentaLia.Models
{
    public partial class CateMenuItem : BaseViewModel
    {
        public string ID { get; set; }

        public string ItemLeftIcon { get; set; }

        public string ItemName { get; set; }

        Color cateMenuItemBgColor;
        public Color CateMenuItemBgColor
        {
            set
            {
                // Assigning the current colour again raises no notification.
                if (cateMenuItemBgColor != value)
                {
                    cateMenuItemBgColor = value;
                    OnPropertyChanged("CateMenuItemBgColor");
                }
            }
            get { return cateMenuItemBgColor; }
        }

        public CateMenuItem()
        {
            cateMenuItemBgColor = Color.White;
        }
    }
}
