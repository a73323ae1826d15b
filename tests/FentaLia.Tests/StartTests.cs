using FentaLia.ViewModels;
using FentaLia.Views;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The app's start through the launcher and MainActivity.OnCreate, and the login page's first checks.</summary>
    [Collection("App")]
    public class StartTests
    {
        readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Start_without_a_saved_login_shows_the_login_page_and_initialises_Bugly()
        {
            var mark = app.Mark();
            app.Start("start");

            Assert.IsType<LoginPage>(app.CurrentPage);
            Assert.Equal("JNI: com/tencent/bugly/Bugly.init (Landroid/content/Context;Ljava/lang/String;Z)V",
                app.WaitFor("JNI: com/tencent/bugly/Bugly.init", mark));
        }

        [Fact]
        public void Login_with_an_empty_field_says_which_one_through_the_Android_toast()
        {
            app.Start("empty-fields");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;

            var mark = app.Mark();
            app.OnMain(() => login.LoginCommand.Execute(null));
            app.WaitFor("Toast: 请输入用户名", mark);

            mark = app.Mark();
            app.OnMain(() =>
            {
                login.UserName = "zhangsan";
                login.LoginCommand.Execute(null);
            });
            app.WaitFor("Toast: 请输入工号", mark);

            mark = app.Mark();
            app.OnMain(() =>
            {
                login.JobNum = "1001";
                login.LoginCommand.Execute(null);
            });
            app.WaitFor("Toast: 请输入密码", mark);
        }
    }
}
