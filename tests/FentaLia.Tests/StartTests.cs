/*
 * Starts the app for a device name and checks what the login page does first. The tests cover the
 * crash reporter's init call through JNI, and registration requests failing while the server
 * refuses connections. Once Global.PostMainURL points back at the server, login works and sets
 * Global.LicenseAppURL. The empty-field test covers the order of login checks.
 */
using System;
using FentaLia.AppClass;
using FentaLia.ViewModels;
using FentaLia.Views;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The app's start through the launcher and MainActivity.OnCreate, and the login page's first checks.</summary>
    [Collection("App")]
    public class StartTests
    {
        /// <summary>
        /// Shared through the "App" collection, as in the other test classes.
        /// </summary>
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
            // WaitFor returns the whole matched line, so this also pins the JNI signature: a
            // context, a string and a boolean, returning void.
            Assert.Equal("JNI: com/tencent/bugly/Bugly.init (Landroid/content/Context;Ljava/lang/String;Z)V",
                app.WaitFor("JNI: com/tencent/bugly/Bugly.init", mark));
        }

        [Fact]
        public void Start_while_the_server_does_not_answer_shows_the_login_page_whose_login_works_once_it_answers()
        {
            app.CreateAccount("liqiang", "pw123456", "13900000011", ("1001", "1", DateTime.Now.AddDays(30)));
            // a new process starts with no licence address
            Global.LicenseAppURL = null;
            // Starts with a server address that refuses connections.
            app.Start("unreachable", AppFixture.UnreachableUrl());
            Assert.IsType<LoginPage>(app.CurrentPage);
            var login = (LoginViewModel)app.CurrentPage.BindingContext;

            // 注册: the SMS code and the agreement say the request failed
            var mark = app.Mark();
            app.OnMain(() => login.RegisterCommand.Execute(null));
            app.WaitFor("Page: RegisterPage", mark);
            var reg = (RegisterViewModel)app.CurrentPage.BindingContext;
            mark = app.Mark();
            app.OnMain(() =>
            {
                reg.Tel = "13900000011";
                reg.GetVerifiCodeCommand.Execute(null);
            });
            // The SMS code request fails with the connection error shown as a toast.
            app.WaitFor("Toast: Connection refused", mark);
            Assert.True(reg.IsBusy);
            mark = app.Mark();
            app.OnMain(() => reg.OpenAgreementCommand.Execute(null));
            app.WaitFor("Toast: Connection refused", mark);
            // Opening the agreement fails the same way and leaves the register page open.
            Assert.IsType<RegisterPage>(app.CurrentPage);
            app.OnMain(() => reg.BackPrevCommand.Execute(null));

            // the server answers again
            app.OnMain(() => Global.PostMainURL = app.Server.Url);
            mark = app.Mark();
            app.OnMain(() =>
            {
                login.UserName = "liqiang";
                login.JobNum = "1001";
                login.PassWord = "pw123456";
                login.LoginCommand.Execute(null);
            });
            app.WaitFor("Page: MainPage", mark);
            // The licence address is rebuilt from the server URL once login succeeds.
            Assert.Equal(app.Server.Url + "/license.html", Global.LicenseAppURL);
        }

        [Fact]
        public void Login_with_an_empty_field_says_which_one_through_the_Android_toast()
        {
            app.Start("empty-fields");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;

            var mark = app.Mark();
            app.OnMain(() => login.LoginCommand.Execute(null));
            // Fields are checked in order, user name, job number, then password, and each toast
            // names only the first empty one.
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
