/*
 * One-way converter that turns selected-item-changed event args into the selected item itself.
 */
using System;
using Xamarin.Forms;

namespace FentaLia.Converters
{
    /// <summary>
    /// 把SelectedItemChangedEventArgs转换为SelectedItem
    /// </summary>
    public class SelectedItemEventArgsToSelectedItemConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be SelectedItemChangedEventArgs; anything else, null included, leaves
            // the as-cast null and the member access throws.
            return (value as SelectedItemChangedEventArgs).SelectedItem;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
