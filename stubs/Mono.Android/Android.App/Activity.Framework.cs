// Stand-in for Android.App.Activity: the framework members (life cycle, content view, window).
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        View contentView;
        Window window;

        public virtual Intent Intent { get; set; }

        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public virtual Window Window => window ??= new Window();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void SetContentView(int layoutResID)
        {
            contentView = LayoutInflater.From(this).Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return contentView?.FindViewById<T>(id);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// Finishing here only removes the activity from the stub's list and prints a line, whereas
        /// Android also runs its pause, stop and destroy callbacks.
        /// </summary>
        public virtual void Finish()
        {
            ActivityThread.Finished(this);
            System.Console.WriteLine("Activity finished: " + GetType().Name);
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
    }
}
