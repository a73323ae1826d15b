// Stand-in for Rg.Plugins.Popup's Android entry points (Init and the back-button hook).
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // Popups are kept by PopupNavigation and need no Android view host here.
        public static void Init(Android.Content.Context context)
        {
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
