// Stand-in for Acr.UserDialogs' Android initialisation.
namespace Acr.UserDialogs
{
    public partial class UserDialogs
    {
        // The dialogs are written to stdout, so they need no activity to draw on.
        public static void Init(Android.App.Activity activity)
        {
        }
    }
}
