/*
 * Styles EntryCate entries on Android once the base renderer has created the native EditText.
 * Their default background becomes a rounded GradientDrawable with a 10 pixel corner radius,
 * filled with BackgroundCateColor. A border of BorderLineColor, BorderLineWidth pixels wide, is
 * stroked only when BorderLine is true.
 */
using Android.Content;
using Android.Graphics;
using FentaLia.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(renderer: typeof(EntryCate), handler: typeof(FentaLia.Droid.Renderers.EntryCateAndroidRenderer))]
namespace FentaLia.Droid.Renderers
{
    public class EntryCateAndroidRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        public EntryCateAndroidRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> args)
        {
            base.OnElementChanged(args);
            var control = this.Element as EntryCate;
            if (Control != null)
            {
                Android.Graphics.Drawables.GradientDrawable gradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                Color Color = control.BackgroundCateColor.ToAndroid();

                // Casting converts the Android Color into the packed ARGB int that SetColor
                // expects.
                gradientDrawable.SetColor((int)Color);
                gradientDrawable.SetCornerRadius(10f);
                if (control.BorderLine)
                {
                    Color strokeColor = control.BorderLineColor.ToAndroid();
                    gradientDrawable.SetStroke(control.BorderLineWidth, strokeColor);
                }
                Control.SetBackground(gradientDrawable);
                // These are raw pixel values, 15 left and right and 18 top and bottom, not
                // density-independent units.
                Control.SetPadding(15, 18, 15, 18);

            }
        }
    }
}
