/*
 * One-way binding converter that replaces list-view loaded event args with the converter parameter
 * and passes any other value through unchanged.
 */
using System;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;

namespace FentaLia.Converters
{
    /// <summary>
    /// 事件到SfListView
    /// </summary>
    public class EventArgsToListViewConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ListViewLoadedEventArgs)
            {
                return parameter;//返回参数
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Two-way use throws; only Convert is supported.
            throw new NotImplementedException();
        }
    }
}
