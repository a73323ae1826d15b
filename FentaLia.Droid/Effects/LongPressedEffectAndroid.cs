/*
 * Android side of a long-press effect: it attaches a native long-click listener to the control, or
 * to its container when there is no control. Each long click runs the Command attached to the
 * Forms element, passing its CommandParameter. Forms finds this class by joining the
 * ResolutionGroupName and the effect name into one id.
 */
using Android.Views;
using FentaLia.Effects;
using Xamarin.Forms;
using PlatformEffect = Xamarin.Forms.Platform.Android.PlatformEffect;

[assembly: ResolutionGroupName("LongPressEffect")]
[assembly: ExportEffect(typeof(FentaLia.Droid.Effects.LongPressedEffectAndroid), nameof(LongPressedEffect))]
namespace FentaLia.Droid.Effects
{
    public class LongPressedEffectAndroid : PlatformEffect
    {
        /// <summary>
        /// Guards against subscribing twice if OnAttached runs again, and against unsubscribing
        /// when the handler was never attached.
        /// </summary>
        private bool _attached;
        public static void Initialize()
        {
        }

        protected override void OnAttached()
        {
            if (!_attached)
            {
                // Attach child view event handlers
                if (Control != null)
                {
                    Control.LongClickable = true;
                    Control.LongClick += Control_LongClick;
                }
                else
                {
                    // Layouts have no native Control, so the listener goes on the Container view
                    // group instead.
                    ViewGroup viewGroup = Container;
                    viewGroup.LongClickable = true;
                    viewGroup.LongClick += Control_LongClick;
                }

                _attached = true;
            }
        }

        private void Control_LongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            var command = FentaLia.Effects.LongPressedEffect.GetCommand(Element);
            // A null command makes the long press do nothing, and the parameter is read fresh on
            // every press.
            command?.Execute(FentaLia.Effects.LongPressedEffect.GetCommandParameter(Element));
        }

        protected override void OnDetached()
        {
            if (_attached)
            {
                // Unsubscribe from event handlers
                if (Control != null)
                {
                    Control.LongClickable = true;
                    Control.LongClick -= Control_LongClick;
                }
                else
                {
                    ViewGroup viewGroup = Container;
                    viewGroup.LongClickable = true;
                    viewGroup.LongClick -= Control_LongClick;
                }
                _attached = false;
            }
        }
    }
}
