/*
 * Toggles the fullscreen flag on the main activity's window so the status bar can be hidden and
 * shown again. Hiding saves the window flags in a field so that showing can restore them.
 */
using Android.Views;
using FentaLia.Interfaces;
using System;

[assembly: Xamarin.Forms.Dependency(typeof(FentaLia.Droid.DependencyServices.StatusBarAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    public class StatusBarAndroid : IStatusBar
    {
        WindowManagerFlags _originalFlags;
        public StatusBarAndroid()
        {
        }

        public void HideStatusBar()
        {
            MainActivity activity = MainActivity.instance;
            WindowManagerLayoutParams attrs = activity.Window.Attributes;
            _originalFlags = attrs.Flags;

            attrs.Flags |= WindowManagerFlags.Fullscreen;
            activity.Window.Attributes = attrs;
        }

        public void ShowStatusBar()
        {
            MainActivity activity = MainActivity.instance;
            WindowManagerLayoutParams attrs = activity.Window.Attributes;

            // Restores the whole flag set saved by the last hide, so calling this before any hide
            // writes the default value and clears every flag.
            attrs.Flags = _originalFlags;
            activity.Window.Attributes = attrs;
        }
    }
}
