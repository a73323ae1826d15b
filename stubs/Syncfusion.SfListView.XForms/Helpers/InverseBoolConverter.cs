// Stand-in for Syncfusion's InverseBoolConverter: true becomes false and false becomes true.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms.Helpers
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
