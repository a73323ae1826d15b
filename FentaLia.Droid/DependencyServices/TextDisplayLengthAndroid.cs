/*
 * Measures how wide a string draws by summing the per-character widths an Android Paint reports,
 * and adds a ForEachWithIndex array helper that does the summing.
 */
using Android.Graphics;
using FentaLia.Interfaces;
using System;

[assembly: Xamarin.Forms.Dependency(typeof(FentaLia.Droid.DependencyServices.TextDisplayLengthAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    class TextDisplayLengthAndroid : ITextDisplayLength
    {
        readonly Paint paint = new Paint();
        public double DisplayLength(string str)
        {
            // There is one width slot per char, so an empty string sums to 0, while widths of 5, 7
            // and 3 sum to 15.
            float[] widths = new float[str.Length];
            paint.GetTextWidths(str, widths);
            float sum = 0;
            widths.ForEachWithIndex((o, index) =>
            {
                sum += o;
            });
            return sum;
        }
    }

    static class ExtensionClass
    {
        public static void ForEachWithIndex<T>(this T[] array, Action<T, int> action)
        {
            for (int index = 0; index < array.Length; index++)
            {
                action(array[index], index);
            }
        }
    }
}
