/*
 * Converter that negates a bool in both directions, so a bound element shows when the source flag
 * is false.
 */
using System;
using Xamarin.Forms;

namespace FentaLia.Converters
{
    /// <summary>
    /// 可见性转换
    /// </summary>
    public class VisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool value makes the unboxing cast throw.
            return !(bool)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
