/*
 * Drives the About page from the login screen with commands run through app.OnMain, and checks
 * each step by an output line found after one mark, ending on the licence WebView's address.
 */
using FentaLia.ViewModels;
using FentaLia.Views;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The About page from the login page: the upgrade check goes to Bugly's Beta through XamarinBugly.Android, the licence comes from the server.</summary>
    [Collection("App")]
    public class AboutTests
    {
        readonly AppFixture app;

        public AboutTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void About_checks_for_an_upgrade_through_Bugly_and_opens_the_servers_licence()
        {
            app.Start("about");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;
            // One mark serves the whole test, so each later WaitFor looks at all output since this
            // point.
            var mark = app.Mark();
            app.OnMain(() => login.AboutCommand.Execute(null));
            app.WaitFor("Page: AboutUSPage", mark);
            var about = (AboutUSViewModel)app.CurrentPage.BindingContext;

            app.OnMain(() => about.CheckNewVerTapCommand.Execute(null));
            // The ()V in the awaited line is the JNI signature of a method that takes no arguments
            // and returns void.
            app.WaitFor("JNI: com/tencent/bugly/beta/Beta.checkAppUpgrade ()V", mark);

            app.OnMain(() => about.UseLicenseTapCommand.Execute(null));
            app.WaitFor("Page: LicensePage", mark);
            var licence = (LicensePage)app.CurrentPage;
            var source = (UrlWebViewSource)app.OnMain(() => licence.FindByName<WebView>("wvLicense").Source);
            // Only the prefix is fixed; whatever follows sid= is not checked.
            Assert.StartsWith(app.Server.Url + "/license.html?sid=", source.Url);
        }
    }
}
