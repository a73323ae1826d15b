/*
 * Holds one category for display. The display name is shortened on assignment, and the background
 * colour tells bound views when it changes.
 */
using FentaLia.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.Models
{
    public partial class Categ : BaseViewModel
    {
        public int ID { get; set; }

        public string UniqueID { get; set; }

        string name;
        public string Name
        {
            set
            {
                if (name != value)
                {
                    // Names longer than 10 characters keep their first 10 plus "...", so
                    // "ABCDEFGHIJKL" (12 characters) is stored as "ABCDEFGHIJ...". A null value
                    // that differs from the stored name throws here on Length.
                    if (value.Length > 10)
                    {
                        name = value.Substring(0, 10) + "...";
                    }
                    else
                    {
                        name = value;
                    }
                    OnPropertyChanged("Name");
                }
            }
            get { return name; }
        }

        Color categoryBackgroundColor;
        public Color CategoryBackgroundColor
        {
            set
            {
                if (categoryBackgroundColor != value)
                {
                    categoryBackgroundColor = value;
                    OnPropertyChanged("CategoryBackgroundColor");
                }
            }
            get { return categoryBackgroundColor; }
        }

        public Categ()
        {
            // Every new instance starts with this fixed background until a caller assigns another
            // one.
            categoryBackgroundColor = Color.FromHex("#64996d");
        }
    }
}
