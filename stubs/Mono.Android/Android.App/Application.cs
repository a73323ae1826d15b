// Stand-in for Android.App.Application: the app's process-wide context.
namespace Android.App
{
    public partial class Application : Android.Content.ContextWrapper
    {
        static Application current;

        public Application()
        {
        }

        public static Android.Content.Context Context
        {
            get
            {
                // This stub makes a plain Application on first use, whereas Xamarin.Android
                // returns the running app's own application context.
                lock (typeof(Application))
                    return current ??= new Application();
            }
        }
    }
}
