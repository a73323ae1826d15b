// Stand-in for Rg.Plugins.Popup's Android entry points (Init and the back-button hook).
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // Popups are kept by PopupNavigation; a pushed popup is rendered with this context, as a page is.
        public static void Init(Android.Content.Context context)
        {
            PopupNavigation.Stack.Render = page => Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(page, context);
        }

        // True while a popup is shown: the top popup gets the back press, and the caller closes it.
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top != null)
            {
                top.SendBackButtonPressed();
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}
