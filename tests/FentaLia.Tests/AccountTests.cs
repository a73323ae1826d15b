/*
 * Exercises the account flows end to end against the test server held by the shared AppFixture.
 * Each test seeds users and job numbers in the server's store, starts the app under its own device
 * name, runs view-model commands through app.OnMain and checks the output lines after an app.Mark.
 * It then reads rows back from the store to see what the server saved. The classes in the xUnit
 * collection "App" share one fixture and do not run in parallel, yet the static Global state
 * carries from one test to the next, so a test that sets a flag resets it itself.
 */
using System;
using System.IO;
using System.Linq;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The account jobs: register, login and saved login, job-number management, passwords, forgot password.</summary>
    [Collection("App")]
    public class AccountTests
    {
        /// <summary>
        /// Injected by xUnit because of the collection attribute; the same instance, and so the
        /// same server and store, serves every test here.
        /// </summary>
        readonly AppFixture app;

        public AccountTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>The last code the server sent to the phone number (its SMS outbox).</summary>
        string SmsCode(string tel) =>
            File.ReadAllLines(app.Server.SmsOutboxPath).Last(l => l.StartsWith(tel + " ", StringComparison.Ordinal)).Split(' ')[1];

        [Fact]
        public void Register_with_the_SMS_code_creates_the_account_whose_1001_is_not_live_yet()
        {
            // The first page after Start is the login page, whose view model this test drives.
            app.Start("register");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;
            var mark = app.Mark();
            app.OnMain(() => login.RegisterCommand.Execute(null));
            app.WaitFor("Page: RegisterPage", mark);
            var reg = (RegisterViewModel)app.CurrentPage.BindingContext;

            app.OnMain(() =>
            {
                reg.Tel = "13900000001";
                reg.GetVerifiCodeCommand.Execute(null);
            });
            // Expected false with no wait, so the code request must be over when the OnMain call
            // returns; SmsCode below relies on the code already being in the outbox.
            Assert.False(reg.IsBusy);

            mark = app.Mark();
            app.OnMain(() =>
            {
                // The asserts below expect the command to trim the spaces and fold the full-width
                // letters, so " ｚｈａｏｌｉｕ " is kept as "zhaoliu".
                reg.UserNameChangedCommand.Execute(" ｚｈａｏｌｉｕ ");
                // A code that cannot match gives the toast and keeps the form on its first step,
                // as IsSecondShow shows.
                reg.VerificationCode = "x";
                reg.SelectAgreementCommand.Execute(null);
                reg.NextSetPWCommand.Execute(null);
            });
            app.WaitFor("Toast: 验证码不正确或已过期", mark);
            Assert.Equal("zhaoliu", reg.UserName);
            Assert.False(reg.IsSecondShow);

            mark = app.Mark();
            app.OnMain(() =>
            {
                // The code the server really sent to this number, read from its outbox.
                reg.VerificationCode = SmsCode("13900000001");
                reg.NextSetPWCommand.Execute(null);
            });
            Assert.True(reg.IsSecondShow);
            app.OnMain(() =>
            {
                // The + and & have meaning in URL query strings; the row checked below must hold
                // them as typed.
                reg.PassWord = "abc+123&";
                reg.AgainPassWord = "abc+123&";
                reg.ConfirmCommand.Execute(null);
            });
            app.WaitFor("Alert: 提示 | 注册成功", mark);

            Assert.Equal("13900000001", app.Server.Store.Scalar("select tel from users where user_name='zhaoliu' and reg_source='2'"));
            // Single fails if the registration made no row, or more than one, for 1001.
            var job = app.Server.Store.Rows("select pass_word, limits, status from job_number where user_name='zhaoliu' and job_number='1001'").Single();
            // The pass_word, limits and status of the new 1001; the login below shows it is still
            // refused.
            Assert.Equal(new[] { "abc+123&", "1", "1" }, job);

            // back twice: to step one, then off the page
            app.OnMain(() => reg.BackPrevCommand.Execute(null));
            app.OnMain(() => reg.BackPrevCommand.Execute(null));
            Assert.IsType<LoginPage>(app.CurrentPage);
            mark = app.Mark();
            app.OnMain(() =>
            {
                login.UserName = "zhaoliu";
                login.JobNum = "1001";
                login.PassWord = "abc+123&";
                login.LoginCommand.Execute(null);
            });
            // A newly registered 1001 is turned away with the expired-job-number toast and the
            // login page stays.
            app.WaitFor("Toast: 工号已到期", mark);
            Assert.IsType<LoginPage>(app.CurrentPage);
        }

        [Fact]
        public void Login_of_a_live_job_number_shows_the_main_page_saves_the_login_and_the_session()
        {
            // Kept to compare the date the app shows with the one stored for 1001.
            var expire = DateTime.Now.AddDays(30);
            // Each tuple is a job number, its limits value and its expiry date.
            app.CreateAccount("liuyang", "pw123456", "13900000002", ("1001", "1", expire));

            app.SignIn("login-live", "liuyang", "1001", "pw123456");

            Assert.IsType<MainPage>(app.CurrentPage);
            // The user name and job number go to Preferences, while the password must be only in
            // SecureStorage.
            Assert.Equal("liuyang", Preferences.Get("UserName", ""));
            Assert.Equal("1001", Preferences.Get("JobNum", ""));
            Assert.False(Preferences.ContainsKey("PassWord"));
            Assert.Equal("pw123456", SecureStorage.GetAsync("PassWord").Result);
            // Only the date part is kept, in yyyy-MM-dd form.
            Assert.Equal(expire.ToString("yyyy-MM-dd"), Global.ExpireTime);
            Assert.Equal("1", Global.CurrentUserGrade);
            Assert.Equal(32, Global.GlobalGuid.Length);
            // The session value the app holds must equal the one the server wrote into the
            // job_number row at login.
            Assert.Equal(Global.GlobalGuid, app.Server.Store.Scalar("select session_guid from job_number where user_name='liuyang' and job_number='1001'"));
        }

        [Fact]
        public void Login_errors_name_the_unknown_user_the_wrong_password_and_the_disabled_job_number()
        {
            // 1001 is live; 1002 gets status '0' below, so its login is the disabled case.
            app.CreateAccount("sunli", "pw123456", "13900000003", ("1001", "1", DateTime.Now.AddDays(30)), ("1002", "0", DateTime.Now.AddDays(30)));
            app.Server.Store.Exec("update job_number set status='0' where user_name='sunli' and job_number='1002'");
            app.Start("login-errors");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;

            // Each case is a user, a job number, a password and the toast the login must show.
            foreach (var (user, job, password, toast) in new[]
            {
                ("nobody", "1001", "pw123456", "用户名不存在"),
                ("sunli", "1001", "wrong999", "用户名和密码不正确"),
                ("sunli", "1002", "pw123456", "工号不存在或已停用"),
            })
            {
                // A fresh mark per case keeps the previous case's toast from matching.
                var mark = app.Mark();
                app.OnMain(() =>
                {
                    login.UserName = user;
                    login.JobNum = job;
                    login.PassWord = password;
                    login.LoginCommand.Execute(null);
                });
                // The first toast after the mark must be exactly this one.
                Assert.Equal("Toast: " + toast, app.WaitFor("Toast: ", mark));
                // After a failed login IsBusy is still true and the login page stays.
                Assert.True(login.IsBusy);
                Assert.IsType<LoginPage>(app.CurrentPage);
            }
        }

        [Fact]
        public void Saved_login_opens_the_main_page_until_the_job_number_expires()
        {
            app.CreateAccount("zhouqi", "pw&12+34=5", "13900000004", ("1001", "1", DateTime.Now.AddDays(30)));
            // The later Starts reuse the name "saved-login", so they find the login this SignIn
            // saved and must reach MainPage with no typing.
            app.SignIn("saved-login", "zhouqi", "1001", "pw&12+34=5");
            Assert.IsType<MainPage>(app.CurrentPage);
            var firstGuid = Global.GlobalGuid;

            var mark = app.Mark();
            app.Start("saved-login");
            Assert.StartsWith("Page: MainPage", app.WaitFor("Page: ", mark));
            Assert.Equal("zhouqi", Global.UserName);
            // Each login opens a new session, so the GUID changes and the row follows it.
            Assert.NotEqual(firstGuid, Global.GlobalGuid);
            Assert.Equal(Global.GlobalGuid, app.Server.Store.Scalar("select session_guid from job_number where user_name='zhouqi' and job_number='1001'"));

            // Yesterday, written in the store's own time format, makes 1001 expired for the next
            // start.
            app.Server.Store.Exec("update job_number set expire_time=@e where user_name='zhouqi' and job_number='1001'",
                "@e", DateTime.Now.AddDays(-1).ToString(FentaLiaServer.Store.TimeFormat));
            try
            {
                mark = app.Mark();
                app.Start("saved-login");
                // Start ends on the login page with JobnumExpired set, and the expired toast
                // follows.
                Assert.IsType<LoginPage>(app.CurrentPage);
                Assert.True(Global.JobnumExpired);
                app.WaitFor("Toast: 工号已到期", mark);
            }
            finally
            {
                // a new process on a phone starts with the flag unset
                Global.JobnumExpired = false;
            }
        }

        [Fact]
        public void A_manager_lists_adds_edits_and_deletes_job_numbers()
        {
            var expire = DateTime.Now.AddDays(30);
            // 1001 is the manager ("1") and the creator; 1002 is a plain job number that expires
            // ten days later.
            app.CreateAccount("wangfang", "pw+123&456", "13900000005", ("1001", "1", expire), ("1002", "0", expire.AddDays(10)));
            app.SignIn("job-manage", "wangfang", "1001", "pw+123&456");

            // My page → 工号管理: the account asks the password again
            var mark = app.Mark();
            // OpenTab returns the tab's view model; MyItems[1] is the 工号管理 entry, which asks for
            // the password in a popup first.
            var my = (MyViewModel)app.OpenTab("我的");
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems[1]));
            app.WaitFor("Popup: PopupAuthPage", mark);
            var auth = (PopupAuthViewModel)app.Popup<PopupAuthPage>();
            app.OnMain(() =>
            {
                auth.AuthPassWord = "pw+123&456";
                auth.AuthConfirmCommand.Execute(null);
            });
            app.WaitFor("Page: JobNumManagePage", mark);
            var manage = (JobNumManageViewModel)app.CurrentPage.BindingContext;
            // The list holds both rows in job-number order, with their role names and their expiry
            // dates in yyyy-MM-dd.
            Assert.Equal(new[] { "1001", "1002" }, manage.JobNums.Select(j => j.JobNum));
            Assert.Equal(new[] { "管理工号", "普通工号" }, manage.JobNums.Select(j => j.LimitName));
            Assert.Equal(new[] { expire.ToString("yyyy-MM-dd"), expire.AddDays(10).ToString("yyyy-MM-dd") }, manage.JobNums.Select(j => j.ExpireTime));

            // new manager job number with a Chinese remark; the same number again is refused
            mark = app.Mark();
            app.OnMain(() => manage.JobNumNewCommand.Execute(null));
            app.WaitFor("Page: JobNumNewPage", mark);
            var added = (JobNumNewViewModel)app.CurrentPage.BindingContext;
            app.OnMain(() =>
            {
                added.JobNum = "1003";
                added.PassWord = "pw654321";
                added.AgainPassWord = "pw654321";
                added.Remark = "客服小王";
                // Manager and operator are set as a pair, one true and one false.
                added.IsCheckedManager = true;
                added.IsCheckedOperator = false;
                added.SaveJobNumCommand.Execute(null);
            });
            app.WaitFor("Alert: 提示 | 新增成功", mark);
            Assert.Equal(new[] { "pw654321", "客服小王", "1" },
                app.Server.Store.Rows("select pass_word, remark, limits from job_number where user_name='wangfang' and job_number='1003'").Single());
            // The new job number is appended to the same list; this item object is checked again
            // after the edit and the delete.
            var item = manage.JobNums.Last();
            Assert.Equal(("1003", "客服小王", "管理工号"), (item.JobNum, item.Remark, item.LimitName));
            mark = app.Mark();
            app.OnMain(() =>
            {
                added.JobNum = "1003";
                added.PassWord = "pw654321";
                added.AgainPassWord = "pw654321";
                added.SaveJobNumCommand.Execute(null);
            });
            app.WaitFor("Alert: 提示 | 此工号已经存在", mark);
            // The duplicate leaves three entries: 1001, 1002 and 1003.
            Assert.Equal(3, manage.JobNums.Count);
            // Leaves the new-job-number page for the management list.
            app.OnMain(() => Shell.Current.Navigation.PopAsync());

            // edit its remark and role
            mark = app.Mark();
            app.OnMain(() => manage.JobNumEditCommand.Execute(item));
            app.WaitFor("Page: JobNumEditPage", mark);
            var edit = (JobNumEditViewModel)app.CurrentPage.BindingContext;
            // The edit page opens with the stored manager role checked.
            Assert.True(edit.IsCheckedManager);
            app.OnMain(() =>
            {
                edit.Remark = "夜班客服";
                edit.IsCheckedManager = false;
                edit.IsCheckedOperator = true;
                edit.SaveJobNumCommand.Execute(null);
            });
            app.WaitFor("Toast: 修改成功", mark);
            Assert.IsType<JobNumManagePage>(app.CurrentPage);
            Assert.Equal(new[] { "夜班客服", "0" },
                app.Server.Store.Rows("select remark, limits from job_number where user_name='wangfang' and job_number='1003'").Single());
            // The list item itself carries the new remark and role name, with no reload of the
            // list.
            Assert.Equal(("夜班客服", "普通工号"), (item.Remark, item.LimitName));

            // the creator 1001 is refused by the client; 1003 is deleted after the confirmation
            mark = app.Mark();
            // JobNums[0] is 1001, the creator, and the refusal comes from the client.
            app.OnMain(() => manage.JobNumDelCommand.Execute(manage.JobNums[0]));
            app.WaitFor("Toast: 不能删除创建者1001", mark);
            // a delete the server never got keeps the row
            app.Unreachable(() =>
            {
                var at = app.Mark();
                app.OnMain(() => manage.JobNumDelCommand.Execute(item));
                // The delete ends on the Connection refused alert, not on success.
                Assert.DoesNotContain("删除成功", app.WaitFor("Alert: 提示 | Connection refused", at));
            });
            // The item is still listed after the failed delete.
            Assert.Contains(item, manage.JobNums);
            mark = app.Mark();
            app.OnMain(() => manage.JobNumDelCommand.Execute(item));
            // The confirmation is accepted by Platform's default AlertAnswer, so the delete then
            // goes through.
            app.WaitFor("Alert: 提示 | 确认要删除此工号吗? | 确认/取消", mark);
            app.WaitFor("Toast: 删除成功", mark);
            Assert.Equal(new[] { "1001", "1002" }, manage.JobNums.Select(j => j.JobNum));
            // The list and the table both end with 1001 and 1002 only.
            Assert.Equal(new[] { "1001", "1002" }, app.Server.Store.Rows("select job_number from job_number where user_name='wangfang' order by job_number").Select(r => r[0]));
        }

        /// <summary>
        /// An account with 1001 (manager) and 1002 whose manage_limit "0" opens 工号管理 without asking the
        /// password again: signed in as 1001 on the device, on 工号管理.
        /// </summary>
        (MyViewModel my, JobNumManageViewModel manage) OpenJobNumManage(string device, string user, string tel)
        {
            app.CreateAccount(user, "pw123456", tel, ("1001", "1", DateTime.Now.AddDays(30)), ("1002", "0", DateTime.Now.AddDays(30)));
            // manage_limit '0' is what lets this account into 工号管理 without the password popup.
            app.Server.Store.Exec("update users set manage_limit='0' where user_name=@u", "@u", user);
            app.SignIn(device, user, "1001", "pw123456");
            var mark = app.Mark();
            var my = (MyViewModel)app.OpenTab("我的");
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems[1]));
            app.WaitFor("Page: JobNumManagePage", mark);
            // Lines(mark) gives the output since the mark; the password popup must not be among
            // it.
            Assert.DoesNotContain("Popup: PopupAuthPage", app.Lines(mark));
            return (my, (JobNumManageViewModel)app.CurrentPage.BindingContext);
        }

        [Fact]
        public void An_edited_role_stays_on_the_row_so_a_later_remark_edit_keeps_it()
        {
            var (_, manage) = OpenJobNumManage("job-edit", "zhaolei", "13900000008");

            // Each call opens the edit page of JobNums[1], which is 1002, under its own mark.
            JobNumEditViewModel Edit()
            {
                var at = app.Mark();
                app.OnMain(() => manage.JobNumEditCommand.Execute(manage.JobNums[1]));
                app.WaitFor("Page: JobNumEditPage", at);
                return (JobNumEditViewModel)app.CurrentPage.BindingContext;
            }
            var edit = Edit();
            var mark = app.Mark();
            app.OnMain(() =>
            {
                // Makes 1002 a manager, stored as limits "1".
                edit.IsCheckedManager = true;
                edit.IsCheckedOperator = false;
                edit.SaveJobNumCommand.Execute(null);
            });
            app.WaitFor("Toast: 修改成功", mark);

            edit = Edit();
            // The reopened page reads the manager role back from the row.
            Assert.True(edit.IsCheckedManager);
            mark = app.Mark();
            app.OnMain(() =>
            {
                // Only the remark changes; the role must stay "1", as the row check below shows.
                edit.Remark = "组长";
                edit.SaveJobNumCommand.Execute(null);
            });
            app.WaitFor("Toast: 修改成功", mark);
            Assert.Equal(new[] { "组长", "1" },
                app.Server.Store.Rows("select remark, limits from job_number where user_name='zhaolei' and job_number='1002'").Single());

            // another device deleted 1002: the server refuses the edit, the page stays and the row keeps its values
            app.Server.Store.Exec("delete from job_number where user_name='zhaolei' and job_number='1002'");
            edit = Edit();
            mark = app.Mark();
            app.OnMain(() =>
            {
                edit.Remark = "夜班";
                edit.SaveJobNumCommand.Execute(null);
            });
            // The first toast after the mark is the server's refusal.
            Assert.Equal("Toast: 工号不存在", app.WaitFor("Toast: ", mark));
            Assert.IsType<JobNumEditPage>(app.CurrentPage);
            // The list keeps the last saved remark, not the refused "夜班".
            Assert.Equal("组长", manage.JobNums[1].Remark);
        }

        [Fact]
        public void A_manager_sets_a_job_numbers_password_and_changes_the_own_one()
        {
            var (my, manage) = OpenJobNumManage("change-pw", "lina", "13900000006");

            var mark = app.Mark();
            // JobNums[1] is 1002; only the new password and its repeat are entered for it.
            app.OnMain(() => manage.ChangePassWordCommand.Execute(manage.JobNums[1]));
            app.WaitFor("Page: ChangeJobNumPWPage", mark);
            var jobPw = (ChangeJobNumPWViewModel)app.CurrentPage.BindingContext;
            app.OnMain(() =>
            {
                // The = and + must reach the row as typed.
                jobPw.NewPassWord = "pw=777+777";
                jobPw.AgainPassWord = "pw=777+777";
                jobPw.SavePassWordCommand.Execute(null);
            });
            app.WaitFor("Toast: 密码修改成功", mark);
            Assert.Equal("pw=777+777", app.Server.Store.Scalar("select pass_word from job_number where user_name='lina' and job_number='1002'"));
            Assert.IsType<JobNumManagePage>(app.CurrentPage);

            // another device deleted 1002: the change fails and says so, the page stays
            app.Server.Store.Exec("delete from job_number where user_name='lina' and job_number='1002'");
            mark = app.Mark();
            app.OnMain(() => manage.ChangePassWordCommand.Execute(manage.JobNums[1]));
            app.WaitFor("Page: ChangeJobNumPWPage", mark);
            jobPw = (ChangeJobNumPWViewModel)app.CurrentPage.BindingContext;
            mark = app.Mark();
            app.OnMain(() =>
            {
                jobPw.NewPassWord = "pw777777";
                jobPw.AgainPassWord = "pw777777";
                jobPw.SavePassWordCommand.Execute(null);
            });
            // The failure toast is the first toast after the mark, and the page stays open.
            Assert.Equal("Toast: 密码修改失败", app.WaitFor("Toast: ", mark));
            Assert.IsType<ChangeJobNumPWPage>(app.CurrentPage);
            // Two pops: the password page, then the management page, back to My page.
            app.OnMain(() => Shell.Current.Navigation.PopAsync());
            app.OnMain(() => Shell.Current.Navigation.PopAsync());

            // 修改密码: the own password, the original one checked
            mark = app.Mark();
            // MyItems[2] is 修改密码, the password of the job number signed in.
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems[2]));
            app.WaitFor("Page: ChangePWPage", mark);
            var ownPw = (ChangePWViewModel)app.CurrentPage.BindingContext;
            // The page is filled in with the signed-in user and job number.
            Assert.Equal(("lina", "1001"), (ownPw.UserName, ownPw.JobNum));
            app.OnMain(() =>
            {
                ownPw.OriginalPassword = "wrong999";
                ownPw.NewPassword = "pw888888";
                ownPw.ConfirmNewPassword = "pw888888";
                ownPw.CompleteCommand.Execute(null);
            });
            // A wrong original password is caught before any change, and the page stays.
            app.WaitFor("Toast: 原始密码不正确", mark);
            Assert.IsType<ChangePWPage>(app.CurrentPage);
            // a change the server never got is no success
            app.Unreachable(() =>
            {
                var at = app.Mark();
                app.OnMain(() =>
                {
                    // Right original password; NewPassword and ConfirmNewPassword still hold
                    // pw888888 from the try above.
                    ownPw.OriginalPassword = "pw123456";
                    ownPw.CompleteCommand.Execute(null);
                });
                app.WaitFor("Alert: 提示 | Connection refused", at);
                Assert.DoesNotContain("Toast: 密码修改成功", app.Lines(at));
            });
            // The page stays after the failed change.
            Assert.IsType<ChangePWPage>(app.CurrentPage);
            mark = app.Mark();
            app.OnMain(() =>
            {
                ownPw.OriginalPassword = "pw123456";
                ownPw.NewPassword = "pw+888&888";
                ownPw.ConfirmNewPassword = "pw+888&888";
                ownPw.CompleteCommand.Execute(null);
            });
            app.WaitFor("Toast: 密码修改成功", mark);
            // The server's row for 1001 holds the new password.
            Assert.Equal("pw+888&888", app.Server.Store.Scalar("select pass_word from job_number where user_name='lina' and job_number='1001'"));
            // After the success the app returns to MyPage by itself; Until waits for that.
            app.Until(() => app.CurrentPage is MyPage);
        }

        [Fact]
        public void Forgot_password_resets_a_job_numbers_password_after_the_SMS_code()
        {
            app.CreateAccount("chenjing", "pw123456", "13900000007", ("1001", "1", DateTime.Now.AddDays(30)), ("1002", "0", DateTime.Now.AddDays(30)));
            app.Start("forgot-pw");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;
            var mark = app.Mark();
            app.OnMain(() => login.ForgotPWCommand.Execute(null));
            app.WaitFor("Page: ForgotPWPage", mark);
            var forgot = (ForgotPWViewModel)app.CurrentPage.BindingContext;

            // a phone that is not the account's is refused, the account's own is accepted
            app.OnMain(() =>
            {
                // The code goes to a phone the account was not registered with; the code itself is
                // right, so the toast below is about the phone only.
                forgot.Tel = "13900000099";
                forgot.GetVerifiCodeCommand.Execute(null);
                forgot.UserName = "chenjing";
                forgot.VerificationCode = SmsCode("13900000099");
                forgot.NextSelectJobNumCommand.Execute(null);
            });
            app.WaitFor("Toast: 手机号与注册时的手机号不一致", mark);
            // The form stays on its first step.
            Assert.True(forgot.IsFirstShow);
            app.OnMain(() =>
            {
                forgot.Tel = "13900000007";
                forgot.GetVerifiCodeCommand.Execute(null);
                forgot.VerificationCode = SmsCode("13900000007");
                forgot.NextSelectJobNumCommand.Execute(null);
            });
            // The right phone moves to step two, which lists both job numbers of the account.
            Assert.True(forgot.IsSecondShow);
            Assert.Equal(new[] { "1001", "1002" }, forgot.ChangesPWJobNums.Select(j => j.JobNum));

            // Picking 1002 moves the form to step three.
            app.OnMain(() => forgot.ChangeJobNumPWCommand.Execute(forgot.ChangesPWJobNums[1]));
            app.Until(() => forgot.IsThirdShow);
            Assert.Equal("1002", forgot.UserJobNum);
            mark = app.Mark();
            app.OnMain(() =>
            {
                forgot.NewPassWord = "pw999999";
                forgot.AgainNewPassWord = "pw999999";
                forgot.ConfirmCommand.Execute(null);
            });
            app.WaitFor("Alert: 提示 | 工号密码重置成功", mark);

            // Pops the forgot-password page so the login page is shown again.
            app.OnMain(() => Application.Current.MainPage.Navigation.PopAsync());
            app.OnMain(() =>
            {
                login.UserName = "chenjing";
                login.JobNum = "1002";
                login.PassWord = "pw999999";
                login.LoginCommand.Execute(null);
            });
            // The new password logs 1002 in; its grade "0" is the limits value given at
            // CreateAccount.
            Assert.IsType<MainPage>(app.CurrentPage);
            Assert.Equal("0", Global.CurrentUserGrade);
        }
    }
}
