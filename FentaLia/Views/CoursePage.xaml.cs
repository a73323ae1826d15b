/*
 * Loads the course web address into the wvCourse web view when the device has internet access, and
 * shows a toast message instead when it does not.
 */
using FentaLia.AppClass;
using FentaLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CoursePage : ContentPage
    {
        public CoursePage()
        {
            InitializeComponent();
            // Connectivity is checked once, here in the constructor, so this page does not set the
            // source again if access returns later.
            if(Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
               wvCourse.Source = Global.CourseAppURL;
            }
            else
            {
                UserToast.RgToast("没有连接网络");
            }
        }
    }
}
