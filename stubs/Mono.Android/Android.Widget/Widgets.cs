// Stand-in for the Android.Widget views an app's layouts and renderers use.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        string text;

        public TextView(Context context) : base(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // a view the app's layout names (android:id) shows its new text on stdout
        public virtual string Text
        {
            get => text;
            set
            {
                text = value;
                // Only a view with an id writes its new text, and only to stdout; Android draws
                // the text on screen.
                if (Id != NoId)
                    Console.WriteLine("TextView " + AppResources.EntryName(Id) + ": " + value);
            }
        }

        public virtual Typeface Typeface { get; set; }

        internal void InitText(string value) => text = value;
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public partial class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text, ToastLength duration)
        {
            this.text = text;
            Duration = duration;
        }

        public static Toast MakeText(Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast(text, duration);

        public virtual ToastLength Duration { get; set; }

        public virtual GravityFlags Gravity { get; private set; }

        /// <summary>
        /// The offsets are dropped, while Android keeps them as the toast's XOffset and YOffset.
        /// </summary>
        public virtual void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
            Gravity = gravity;
        }

        public virtual void Show()
        {
            Console.WriteLine("Toast: " + text);
        }
    }
}
