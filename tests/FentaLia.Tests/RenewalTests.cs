/*
 * Renews a job number through the pay menu and the pay result prompt, then checks the server's
 * store directly with SQL. Each test signs in its own account. The Pay helper picks a pay way and
 * a term by ID and confirms. Orders and StoredExpiry read pay_order and job_number for that
 * account. WXAPIFactory.PayErrCode is raised to 0 for the paid answer and put back to -2 in
 * finally. app.Unreachable runs a block while the server refuses connections.
 */
using System;
using System.Linq;
using Com.Tencent.MM.Opensdk.Openapi;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLiaServer;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>
    /// Renewal of a job number: the pay menu from the My page (WeChat, Alipay), the pay result pages, the
    /// purchase records and the self renewal from the login page. The billing stand-ins answer cancelled;
    /// no payment is confirmed, so no expiry moves.
    /// </summary>
    [Collection("App")]
    public class RenewalTests
    {
        /// <summary>
        /// Shared through the "App" collection, as in the other test classes.
        /// </summary>
        readonly AppFixture app;

        public RenewalTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>A live job number 1001 (expiring in 40 days) signed in on a device of its own; the My page's view model.</summary>
        MyViewModel SignInToMyPage(string device, DateTime expire)
        {
            // Job number 1001 with the given expiry; the tests then compare the unchanged expiry
            // against this value.
            app.CreateAccount(device, "密码pw1", "13900000000", ("1001", "1", expire));
            app.SignIn(device, device, "1001", "密码pw1");
            return (MyViewModel)app.OpenTab("我的");
        }

        /// <summary>My page → 续费 → the pay menu: pay way (1 微信, 2 支付宝), term (1 一个月, 2 一年), 确认支付.</summary>
        void Pay(MyViewModel my, string payWay, string payLimit)
        {
            // Renewing the current job number opens the pay menu popup, whose view model Popup
            // returns.
            app.OnMain(() => my.RenewalCurrentJobNumCommand.Execute(null));
            var menu = (PayMenuViewModel)app.Popup<PayMenuPage>();
            app.OnMain(() =>
            {
                // Single by ID throws if the menu does not offer that pay way or term.
                menu.PayWaySelectCommand.Execute(menu.PayWayItems.Single(w => w.ID == payWay));
                menu.PayLimitSelectCommand.Execute(menu.PayLimitItems.Single(l => l.ID == payLimit));
                menu.PayMenuItemTapCommand.Execute(menu.PayMenuItems.Single(i => i.ItemName == "确认支付"));
            });
        }

        /// <summary>The job number's orders on the server's store (pay_way, pay_limit, status), and its stored expiry.</summary>
        (string way, string limit, string status)[] Orders(string user) =>
            app.Server.Store.Rows("select pay_way, pay_limit, status from pay_order where user_name=@u and job_num='1001'", "@u", user)
                .Select(r => (r[0], r[1], r[2])).ToArray();

        /// <summary>
        /// The expiry as the server stores it, compared with the expiry formatted by
        /// Store.TimeFormat.
        /// </summary>
        string StoredExpiry(string user) =>
            app.Server.Store.Scalar("select expire_time from job_number where user_name=@u and job_number='1001'", "@u", user);

        [Fact]
        public void WeChat_renewal_cancelled_leaves_an_unpaid_order_and_the_expiry()
        {
            var expire = DateTime.Today.AddDays(40);
            var my = SignInToMyPage("renew-wx", expire);

            var mark = app.Mark();
            Pay(my, "1", "1");
            // The WeChat path's cancel answer shows this prompt text.
            app.WaitFor("TextView tvPayPrompt: 您已取消支付", mark);

            var orders = Orders("renew-wx");
            // NotEmpty comes first because Assert.All passes on an empty list.
            Assert.NotEmpty(orders);
            // Every order keeps the chosen way and term, with status "0".
            Assert.All(orders, o => Assert.Equal(("1", "1", "0"), o));
            Assert.Equal(expire.ToString(Store.TimeFormat), StoredExpiry("renew-wx"));
            // The My page shows the date part of the unchanged expiry.
            Assert.Equal(expire.ToString("yyyy-MM-dd"), my.ExpireTime);

            // an order the server never got says why and opens no payment
            app.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            // The request fails with the connection error as a toast.
            app.Unreachable(() =>
            {
                var at = app.Mark();
                Pay(my, "1", "1");
                app.WaitFor("Toast: Connection refused", at);
                // No pay prompt is logged after the mark, so no payment was started.
                Assert.DoesNotContain(app.Lines(at), l => l.StartsWith("TextView tvPayPrompt", StringComparison.Ordinal));
            });
        }

        [Fact]
        public void Alipay_renewal_cancelled_leaves_an_unpaid_order_and_the_expiry()
        {
            var expire = DateTime.Today.AddDays(40);
            var my = SignInToMyPage("renew-ali", expire);

            var mark = app.Mark();
            Pay(my, "2", "2");
            // The Alipay path's cancel answer has its own prompt text.
            app.WaitFor("TextView tvPayPrompt: 用户中途取消", mark);

            var orders = Orders("renew-ali");
            Assert.NotEmpty(orders);
            Assert.All(orders, o => Assert.Equal(("2", "2", "0"), o));
            Assert.Equal(expire.ToString(Store.TimeFormat), StoredExpiry("renew-ali"));
        }

        [Fact]
        public void WeChat_paid_answer_shows_success_and_the_My_page_rereads_the_unmoved_expiry()
        {
            var expire = DateTime.Today.AddDays(40);
            var my = SignInToMyPage("renew-paid", expire);
            // A private subscriber object, so the Unsubscribe calls below remove just these two
            // handlers.
            var subscriber = new object();
            bool payed = false, updateMy = false;
            MessagingCenter.Subscribe<object>(subscriber, Global.Payed, s => payed = true);
            MessagingCenter.Subscribe<object>(subscriber, Global.PayedUpdateMy, s => updateMy = true);
            // 0 makes the WeChat answer a success.
            WXAPIFactory.PayErrCode = 0;
            try
            {
                var mark = app.Mark();
                Pay(my, "1", "2");
                app.WaitFor("TextView tvPayPrompt: 支付成功", mark);
                // An empty action run on the UI thread lets UI work queued before it, including
                // the message handlers, run first.
                app.OnMain(() => { });
            }
            finally
            {
                // Restored to -2 and unsubscribed in finally, so later tests get the cancel answer
                // and these handlers never run again.
                WXAPIFactory.PayErrCode = -2;
                MessagingCenter.Unsubscribe<object>(subscriber, Global.Payed);
                MessagingCenter.Unsubscribe<object>(subscriber, Global.PayedUpdateMy);
            }

            Assert.True(payed && updateMy);
            Assert.Equal(expire.ToString("yyyy-MM-dd"), my.ExpireTime);
            Assert.Equal(expire.ToString(Store.TimeFormat), StoredExpiry("renew-paid"));
            // Even after the success prompt, the orders stay at status "0" and the stored expiry
            // does not move.
            Assert.All(Orders("renew-paid"), o => Assert.Equal("0", o.status));
        }

        [Fact]
        public void Purchase_records_list_the_accounts_orders_with_pay_way_and_term_names()
        {
            var my = SignInToMyPage("renew-records", DateTime.Today.AddDays(40));
            // Writes orders straight into the server's store, bypassing the pay menu.
            void Order(string user, string no, string way, string limit, string subject) =>
                app.Server.Store.Exec("insert into pay_order(order_no,user_name,job_num,pay_limit,pay_way,pay_source,amount,subject,status,create_time) values(@o,@u,'1001',@l,@w,'2','10',@s,'0',@n)",
                    "@o", no, "@u", user, "@l", limit, "@w", way, "@s", subject, "@n", Store.Now());
            Order("renew-records", "R-1", "1", "1", "工号1001续费1个月");
            Order("renew-records", "R-2", "2", "2", "工号1001续费一年");
            // This order belongs to another account and must not be listed.
            Order("renew-other", "R-3", "1", "2", "别的账号");

            var mark = app.Mark();
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems.Single(i => i.ItemName == "设置")));
            app.WaitFor("Page: SettingsPage", mark);
            var settings = (SettingsViewModel)app.CurrentPage.BindingContext;
            mark = app.Mark();
            app.OnMain(() => settings.PurchaseItemTapCommand.Execute(null));
            app.WaitFor("Page: PurchaseRecordPage", mark);
            var records = (PurchaseRecordViewModel)app.CurrentPage.BindingContext;

            // Listed in reverse of insertion, and R-3 is absent. Way IDs become names (1 → 微信支付, 2
            // → 支付宝支付), and so do term IDs (1 → 1个月, 2 → 一年).
            Assert.Equal(new[] { ("工号1001续费一年", "支付宝支付", "一年"), ("工号1001续费1个月", "微信支付", "1个月") },
                records.PurchaseRecords.Select(r => (r.Subject, r.PayWayName, r.PayLimitName)).ToArray());
        }

        [Fact]
        public void An_expired_job_number_is_refused_at_login_and_signs_in_to_self_renewal_showing_its_expiry()
        {
            var expired = DateTime.Today.AddDays(-3);
            // The password holds +, & and =, which have meaning in URL-encoded forms; both login
            // and the self-renewal check must still match it.
            app.CreateAccount("renew-self", "密码pw1+&=", "13700000000", ("1001", "1", expired));
            app.Start("renew-self");
            var login = (LoginViewModel)app.CurrentPage.BindingContext;

            var mark = app.Mark();
            app.OnMain(() =>
            {
                login.UserName = "renew-self";
                login.JobNum = "1001";
                login.PassWord = "密码pw1+&=";
                login.LoginCommand.Execute(null);
            });
            // An expiry three days past refuses login with this toast.
            app.WaitFor("Toast: 工号已到期", mark);

            mark = app.Mark();
            app.OnMain(() => login.SelfRenewalCommand.Execute(null));
            app.WaitFor("Page: SelfRenewalPage", mark);
            var self = (SelfRenewalViewModel)app.CurrentPage.BindingContext;
            app.OnMain(() =>
            {
                self.UserName = "renew-self";
                self.JobNum = "1001";
                self.PassWord = "密码pw1+&=";
                self.RenewalCheckCommand.Execute(null);
            });

            // A successful check shows the second part of the page, with the expiry and the
            // account's single job number.
            Assert.True(self.IsSecondShow);
            Assert.Equal(expired.ToString("yyyy-MM-dd"), self.ExpireTime);
            Assert.Equal(new[] { ("1001", expired.ToString("yyyy-MM-dd")) }, self.RenewalJobNums.Select(j => (j.JobNum, j.ExpireTime)).ToArray());

            // a refresh the server does not answer says why and keeps what is shown
            app.Unreachable(() =>
            {
                var at = app.Mark();
                app.OnMain(() => self.RefreshRenewalCommand.Execute(null));
                app.WaitFor("Alert: 提示 | Connection refused", at);
            });
            // After the failed refresh the shown expiry is kept and refresh can be pressed again.
            Assert.Equal(expired.ToString("yyyy-MM-dd"), self.ExpireTime);
            Assert.True(self.IsEnabledRefresh);
        }

        [Fact]
        public void A_manager_renews_another_job_number_of_the_account_from_the_renewal_list()
        {
            var expire = DateTime.Today.AddDays(40);
            var other = DateTime.Today.AddDays(5);
            // Two job numbers on one account: 1001 to sign in with, and 1002 due sooner.
            app.CreateAccount("renew-list", "密码pw1", "13600000000", ("1001", "1", expire), ("1002", "0", other));
            app.SignIn("renew-list", "renew-list", "1001", "密码pw1");
            var my = (MyViewModel)app.OpenTab("我的");

            var mark = app.Mark();
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems.Single(i => i.ItemName == "工号续费")));
            app.WaitFor("Page: JobNumRenewalPage", mark);
            var renewal = (JobNumRenewalViewModel)app.CurrentPage.BindingContext;
            // The renewal list shows both job numbers in order with their date-only expiries.
            Assert.Equal(new[] { ("1001", expire.ToString("yyyy-MM-dd")), ("1002", other.ToString("yyyy-MM-dd")) },
                renewal.JobNums.Select(j => (j.JobNum, j.ExpireTime)).ToArray());

            app.OnMain(() => renewal.RenewalJobNumCommand.Execute(renewal.JobNums.Single(j => j.JobNum == "1002")));
            var menu = (PayMenuViewModel)app.Popup<PayMenuPage>();
            // The menu is titled with the chosen job number, not the signed-in 1001, and
            // Global.CurrentPayPage is set to "2" on this route.
            Assert.Equal(("工号：1002", "2"), (menu.JobNum, Global.CurrentPayPage));
            mark = app.Mark();
            app.OnMain(() =>
            {
                menu.PayWaySelectCommand.Execute(menu.PayWayItems.Single(w => w.ID == "2"));
                menu.PayLimitSelectCommand.Execute(menu.PayLimitItems.Single(l => l.ID == "1"));
                menu.PayMenuItemTapCommand.Execute(menu.PayMenuItems.Single(i => i.ItemName == "确认支付"));
            });
            app.WaitFor("TextView tvPayPrompt: 用户中途取消", mark);

            // Reads every order of the account regardless of job number, so an order made for 1001
            // by mistake would fail the check below.
            var orders = app.Server.Store.Rows("select job_num, pay_way, pay_limit, status from pay_order where user_name=@u", "@u", "renew-list")
                .Select(r => (r[0], r[1], r[2], r[3])).ToArray();
            Assert.NotEmpty(orders);
            Assert.All(orders, o => Assert.Equal(("1002", "2", "1", "0"), o));
            // Job number 1002's stored expiry is unchanged by the cancelled payment.
            Assert.Equal(other.ToString(Store.TimeFormat),
                app.Server.Store.Scalar("select expire_time from job_number where user_name=@u and job_number='1002'", "@u", "renew-list"));
        }
    }
}
