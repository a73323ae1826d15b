// Stand-in for Android.Graphics.Drawables: a shape drawable that keeps its fill, corners and stroke.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
    }

    public partial class GradientDrawable : Drawable
    {
        public int Color { get; private set; }

        public float CornerRadius { get; private set; }

        public int StrokeWidth { get; private set; }

        public Android.Graphics.Color StrokeColor { get; private set; }

        public virtual void SetColor(int argb) => Color = argb;

        public virtual void SetCornerRadius(float radius) => CornerRadius = radius;

        public virtual void SetStroke(int width, Android.Graphics.Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }
    }
}
