// Stand-in for Android.Views.Window and its layout parameters (kept as state; there is no screen).
using System;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        WindowManagerLayoutParams attributes = new WindowManagerLayoutParams();

        internal Window()
        {
        }

        public WindowManagerLayoutParams Attributes
        {
            get => attributes;
            // The setter only stores the given object; Android's Window.setAttributes copies its
            // values and applies them to the window.
            set => attributes = value;
        }
    }

    public partial class WindowManagerLayoutParams : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; set; }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
    }
}
