// Stand-in for Android.Graphics: Color, Typeface and a Paint that measures text approximately.
using System;
using System.Globalization;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int color;

        public Color(int argb)
        {
            color = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            color = a << 24 | r << 16 | g << 8 | b;
        }

        public byte A => (byte)(color >> 24);

        public byte R => (byte)(color >> 16);

        public byte G => (byte)(color >> 8);

        public byte B => (byte)color;

        public int ToArgb() => color;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

        public static implicit operator int(Color color) => color.color;
    }

    public partial class Typeface : Java.Lang.Object
    {
        Typeface()
        {
        }

        // as on Android, a font asset that is not there fails ("Font asset not found")
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            using (mgr.Open(path))
                return new Typeface();
        }
    }

    public partial class Paint : Java.Lang.Object
    {
        public virtual float TextSize { get; set; } = 12f;

        // Approximate advance widths: a full-width (CJK, full-width form) character takes the text size,
        // any other character half of it, the second half of a surrogate pair nothing.
        public virtual int GetTextWidths(string text, float[] widths)
        {
            for (int i = 0; i < text.Length; i++)
                widths[i] = char.IsLowSurrogate(text[i]) ? 0f : IsWide(text, i) ? TextSize : TextSize / 2;
            return text.Length;
        }

        static bool IsWide(string text, int index)
        {
            var c = char.ConvertToUtf32(text, index);
            return c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
                || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60)
                || (c >= 0xFFE0 && c <= 0xFFE6) || c >= 0x1F300);
        }
    }
}
