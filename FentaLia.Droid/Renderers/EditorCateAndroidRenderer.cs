/*
 * Gives EditorCate editors on Android a custom background. After the base renderer builds the
 * native view, it swaps in a GradientDrawable filled with BackgroundCateColor and rounded by 10
 * pixels. The drawable gets an outline of BorderLineColor at BorderLineWidth only when BorderLine
 * is set.
 */
using Android.Content;
using Android.Graphics;
using FentaLia.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(renderer: typeof(EditorCate), handler: typeof(FentaLia.Droid.Renderers.EditorCateAndroidRenderer))]
namespace FentaLia.Droid.Renderers
{
    public class EditorCateAndroidRenderer : Xamarin.Forms.Platform.Android.EditorRenderer
    {
        public EditorCateAndroidRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Editor> args)
        {
            base.OnElementChanged(args);
            var control = this.Element as EditorCate;
            if (Control != null)
            {
                Android.Graphics.Drawables.GradientDrawable gradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                var Color = control.BackgroundCateColor.ToAndroid();
                // The Android Color is cast to its packed ARGB int, which is the form SetColor
                // takes.
                gradientDrawable.SetColor((int)Color);
                gradientDrawable.SetCornerRadius(10f);
                if (control.BorderLine)
                {
                    var strokeColor = control.BorderLineColor.ToAndroid();
                    gradientDrawable.SetStroke(control.BorderLineWidth, strokeColor);
                }
                Control.SetBackground(gradientDrawable);
                // SetPadding takes raw pixels, so this 15 by 18 inset looks smaller on denser
                // screens.
                Control.SetPadding(15, 18, 15, 18);

            }
        }
    }
}
