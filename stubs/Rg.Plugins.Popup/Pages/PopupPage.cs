// Stand-in for Rg.Plugins.Popup's PopupPage: a page shown over the current page through PopupNavigation.
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        // Called by PopupNavigation when the page is pushed, before it shows.
        protected virtual void OnAppearingAnimationBegin()
        {
        }

        // True closes the popup when the background around its content is tapped.
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }

        // A popup does not pop the application's modal stack on back; the caller decides.
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        internal void SendAppearingAnimationBegin()
        {
            OnAppearingAnimationBegin();
        }
    }
}
