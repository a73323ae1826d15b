/*
 * Restyles PickerCate pickers on Android. After the base renderer creates the native view, its
 * background becomes a GradientDrawable filled with the element's standard BackgroundColor, with
 * corners rounded by the element's own CornerRadius. A border is stroked with BorderLineColor at
 * BorderLineWidth only when BorderLine is set.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using FentaLia.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(renderer: typeof(PickerCate), handler: typeof(FentaLia.Droid.Renderers.PickerCateAndroidRenderer))]
namespace FentaLia.Droid.Renderers
{
    public class PickerCateAndroidRenderer : Xamarin.Forms.Platform.Android.PickerRenderer
    {
        public PickerCateAndroidRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> args)
        {
            base.OnElementChanged(args);
            var control = args.NewElement as PickerCate;
            if (Control != null)
            {
                GradientDrawable gradientDrawable = new GradientDrawable();

                var Color = control.BackgroundColor.ToAndroid();
                gradientDrawable.SetColor((int)Color);
                // The corner radius comes from the element here, unlike the fixed 10 pixels used
                // for the editor and entry.
                gradientDrawable.SetCornerRadius(control.CornerRadius);
                if (control.BorderLine)
                {
                    var strokeColor = control.BorderLineColor.ToAndroid();
                    gradientDrawable.SetStroke(control.BorderLineWidth, strokeColor);
                }
                Control.SetBackground(gradientDrawable);
                // Padding is in raw pixels: 20 on the left, 10 on the right and none top or
                // bottom.
                Control.SetPadding(20, 0, 10, 0);

            }
        }
    }
}
