/*
 * Drives the app's sync menu end to end through the shared AppFixture. A device signs in, creates
 * categories and knowledge through the real view models and runs the sync menu; the tests then
 * read the server's sync store and a second device's local SQLite file. Sync, NewCategory and
 * NewKnowledge each take a log mark from app.Menu and wait for log lines written after it, so
 * calls on one device run one after another. The tests cover upload and download, deletion flags,
 * which rows each job number may upload, a server that goes away, and the server-side sync switch.
 */
using System;
using System.IO;
using System.Linq;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLiaServer;
using Rg.Plugins.Popup.Services;
using SQLite;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The data sync (menu "同步") against the account's SQL Server stand-in, between two devices of one account.</summary>
    [Collection("App")]
    public class SyncTests
    {
        readonly AppFixture app;

        public SyncTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Waits for the loading indicator to show and then to hide, giving the hide a longer limit
        /// of 60. The empty OnMain call goes through the main thread so the caller's assertions
        /// come after work already queued there.
        /// </summary>
        void Sync(MainViewModel main)
        {
            var mark = app.Menu(main, "1");
            app.WaitFor("Loading: 同步中", mark);
            app.WaitFor("Loading hidden", mark, 60);
            app.OnMain(() => { });
        }

        void NewCategory(MainViewModel main, string name)
        {
            // Menu item "2" opens the new-category popup. The name is set and confirmed on the
            // main thread, and the new category must then be in main.Categorys.
            var mark = app.Menu(main, "2");
            app.WaitFor("Popup: PopupCategoryNewPage", mark);
            var vm = (PopupCategNewViewModel)app.Popup<PopupCategoryNewPage>();
            app.OnMain(() =>
            {
                vm.Name = name;
                vm.CategoryNewConfirmCommand.Execute(null);
            });
            Assert.Contains(main.Categorys, c => c.Name == name);
            // 提示弹窗 600 ms 后关闭最上层弹窗; 等它关掉再点下一个菜单
            app.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
        }

        /// <summary>New knowledge through the menu's KnowlNewPage; the photo (if any) is what the picker returns.</summary>
        void NewKnowledge(MainViewModel main, string name, string desc, string category, string photo = null)
        {
            // Menu item "3" navigates to KnowlNewPage, whose binding context is the view model
            // filled in below.
            var mark = app.Menu(main, "3");
            app.WaitFor("Page: KnowlNewPage", mark);
            var knowl = (KnowlNewViewModel)app.CurrentPage.BindingContext;
            // The picker returns the file named by this variable. The variable is set before
            // SelectKnowlPicCommand runs and cleared in finally, so a later call without a photo
            // does not reuse this one.
            Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", photo);
            try
            {
                app.OnMain(() =>
                {
                    knowl.Name = name;
                    knowl.DataDesc = desc;
                    knowl.SelectKnowlPicCommand.Execute(null);
                    // The category is chosen by name, and Single throws if that name is missing or
                    // appears twice in the page's list.
                    knowl.SelectedCategChangedCommand.Execute(knowl.Categorys.Single(c => c.Name == category));
                });
                // Saving comes after the name, description, photo and category are set; success is
                // confirmed by the "新增成功" toast.
                app.OnMain(() => knowl.SaveKnowlCommand.Execute(null));
            }
            finally
            {
                Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", null);
            }
            app.WaitFor("Toast: 新增成功", mark);
        }

        /// <summary>
        /// Opens a device's own database file under Root/device/Documents; callers dispose it with
        /// using.
        /// </summary>
        SQLiteConnection LocalDb(string device) =>
            new SQLiteConnection(Path.Combine(app.Root, device, "Documents", "kfxzsdbapp.db3"));

        [Fact]
        public void Sync_uploads_new_categories_and_knowledge_and_a_second_device_downloads_them()
        {
            // The account has one job number, 1001, with grade "1" and an expiry 30 days ahead.
            app.CreateAccount("tongbu", "tb123", "13900000101", ("1001", "1", DateTime.Now.AddDays(30)));
            var main = app.SignIn("sync-a", "tongbu", "1001", "tb123");

            NewCategory(main, "售后问题");
            var photo = Path.Combine(app.Root, "退货单.png");
            var picture = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 0, 255 };
            File.WriteAllBytes(photo, picture);
            NewKnowledge(main, "退货流程", "七天无理由退货，请先联系客服。", "售后问题", photo);

            Sync(main);

            var store = app.Server.SyncStore;
            // The category arrives with type_id 1 and oper_flag 0; the delete test below shows
            // that oper_flag 1 marks a deleted row.
            Assert.Equal(new[] { "售后问题", "1001", "1", "0" },
                store.Rows("select name, job_num, type_id, oper_flag from category where user_name='tongbu'").Single());
            var row = store.Rows("select name, data_desc, ext_name, type_id from knowledge where user_name='tongbu'").Single();
            Assert.Equal("退货流程", row[0]);
            // The description is stored encrypted. The raw column must not contain the plain text,
            // and EncryptAES.Decrypt must give it back.
            Assert.DoesNotContain("退货", row[1]);
            Assert.Equal("七天无理由退货，请先联系客服。", EncryptAES.Decrypt(row[1]));
            Assert.Equal(new[] { "png", "1" }, new[] { row[2], row[3] });
            // Rows yields text, so the picture blob is read through a direct command and compared
            // byte for byte with the written array.
            using (var db = store.Open())
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "select pic from knowledge where user_name='tongbu'";
                Assert.Equal(picture, (byte[])cmd.ExecuteScalar());
            }

            // 第二台设备登录同一工号, 同步后本地库和主页列表都有这些数据
            var other = app.SignIn("sync-b", "tongbu", "1001", "tb123");
            // The second device starts with no categories, so everything it holds after syncing
            // came from the server.
            Assert.Empty(other.Categorys);
            Sync(other);

            using (var db = LocalDb("sync-b"))
            {
                var k = db.Table<Knowledge>().Single();
                // A downloaded row keeps its name and decrypted description and is stored with
                // SynFlag 1.
                Assert.Equal(("退货流程", "七天无理由退货，请先联系客服。", 1), (k.Name, k.DataDesc, k.SynFlag));
                Assert.Equal(picture, k.Pic);
                Assert.Equal("售后问题", db.Table<Category>().Single().Name);
            }
            // The main view model is read again from the current page, and its lists must show the
            // downloaded rows.
            var current = (MainViewModel)app.CurrentPage.BindingContext;
            Assert.Equal("售后问题", current.Categorys.Single().Name);
            Assert.Equal("七天无理由退货，请先联系客服。", current.Knowls.Single().DataDesc);
        }
    
        [Fact]
        public void A_delete_flags_the_server_row_and_the_other_device_drops_it_at_its_next_sync()
        {
            app.CreateAccount("shanchu", "sc123", "13900000102", ("1001", "1", DateTime.Now.AddDays(30)));
            var main = app.SignIn("del-a", "shanchu", "1001", "sc123");
            NewCategory(main, "常见问题");
            NewCategory(main, "临时分类");
            NewKnowledge(main, "发票开具", "在订单页申请电子发票。", "常见问题");
            NewKnowledge(main, "物流查询", "在我的订单里查看物流。", "常见问题");
            Sync(main);
            var other = app.SignIn("del-b", "shanchu", "1001", "sc123");
            Sync(other);
            Assert.Equal(2, other.Knowls.Count);
            // 服务器上两个月前已标记删除的记录, 同步时清除
            var old = DateTime.Now.AddMonths(-3).ToString(Store.TimeFormat);
            // This row is three months old and already flagged as deleted; the count check after
            // the next sync expects it to be gone.
            app.Server.SyncStore.Exec("insert into category(unique_id,name,serial_num,user_name,job_num,use_time,type_id,create_time,update_time,oper_flag) values('old-1','旧分类',0,'shanchu','1001',0,1,@t,@t,1)", "@t", old);

            // 删除的时间戳晚于第二台设备的下载时间 (按秒比较)
            var synced = DateTime.Now.ToString(Store.TimeFormat);
            app.Until(() => DateTime.Now.ToString(Store.TimeFormat) != synced);
            // Signing in again on del-a gives a fresh main view model for the deletes.
            main = app.SignIn("del-a", "shanchu", "1001", "sc123");
            var mark = app.Mark();
            app.OnMain(() => main.DeleteKnowlCommand.Execute(main.Knowls.Single(k => k.Name == "物流查询")));
            app.WaitFor("Alert: 提示 | 您确认要删除此条知识吗?", mark);
            app.OnMain(() => main.LongClickedCategoryCommand.Execute(main.Categorys.Single(c => c.Name == "临时分类")));
            var menu = (CateLongMenuViewModel)app.Popup<CateLongMenu>();
            app.OnMain(() => menu.CateMenuItemTapCommand.Execute(menu.CateMenuItems.Single(m => m.ItemName == "删除")));
            app.WaitFor("Alert: 提示 | 此分类下所有知识将被一起删除", mark);
            var store = app.Server.SyncStore;
            // The category's deletion reaches the server without the sync menu, so the test polls
            // the server until its flag turns to 1.
            app.Until(() => store.Scalar("select oper_flag from category where name='临时分类'") == "1");
            // Ordering by oper_flag descending puts the deleted knowledge row first and the kept
            // one second.
            Assert.Equal(new[] { "物流查询|1", "发票开具|0" },
                store.Rows("select name, oper_flag from knowledge where user_name='shanchu' order by oper_flag desc").Select(r => r[0] + "|" + r[1]));

            Sync(main);
            Assert.Equal(0, int.Parse(store.Scalar("select count(0) from category where unique_id='old-1'")));
            // del-b signs in again and syncs, and its local store and lists must then keep only
            // the rows not flagged as deleted.
            other = app.SignIn("del-b", "shanchu", "1001", "sc123");
            Sync(other);
            using (var db = LocalDb("del-b"))
            {
                Assert.Equal("发票开具", db.Table<Knowledge>().Single().Name);
                Assert.Equal("常见问题", db.Table<Category>().Single().Name);
            }
            Assert.Equal("发票开具", other.Knowls.Single().Name);
            Assert.Equal("常见问题", other.Categorys.Single().Name);
        }

        [Fact]
        public void Public_rows_upload_only_from_a_manager_and_private_rows_from_every_job_number()
        {
            app.CreateAccount("dengji", "dj123", "13900000103",
                ("1001", "1", DateTime.Now.AddDays(30)), ("2001", "0", DateTime.Now.AddDays(30)));
            var manager = app.SignIn("grade-m", "dengji", "1001", "dj123");
            NewCategory(manager, "公共话术");
            // Switching to the second type item makes the next category private; the final
            // assertion expects it with type_id 2.
            app.OnMain(() => manager.LoadTypeKnowlCommand.Execute(manager.TypeItems[1]));
            NewCategory(manager, "管理备忘");
            Sync(manager);

            var clerk = app.SignIn("grade-o", "dengji", "2001", "dj123");
            var mark = app.Menu(clerk, "2");
            // The clerk's menu "2" in the starting list is refused with a toast instead of opening
            // the popup.
            app.WaitFor("Toast: 此功能需管理员权限", mark);
            // 本地已有的公共分类 (如同新增分类时那样写入)
            app.OnMain(() => new SQliteDatabase().NewCategoryData(new Category
            {
                UniqueID = "clerk-public", Name = "越权分类", UserName = "dengji", JobNum = "2001", TypeID = 1,
                CreateTime = DateTime.Now.ToString(Store.TimeFormat), UpdateTime = DateTime.Now.ToString(Store.TimeFormat),
            }));
            app.OnMain(() => clerk.LoadTypeKnowlCommand.Execute(clerk.TypeItems[1]));
            NewCategory(clerk, "我的笔记");
            Sync(clerk);

            // The server must hold only the manager's public row plus each job number's private
            // row.
            Assert.Equal(new[] { "公共话术|1001|1", "管理备忘|1001|2", "我的笔记|2001|2" },
                app.Server.SyncStore.Rows("select name, job_num, type_id from category where user_name='dengji' order by type_id, job_num")
                    .Select(r => string.Join("|", r)));
        }

        [Fact]
        public void A_sync_whose_server_stops_answering_says_why_and_the_app_runs_on()
        {
            // A separate server on free ports lets this test stop it without touching the
            // fixture's shared server.
            var second = ServerHost.Start(Path.Combine(app.Root, "second-server.db3"), AppFixture.FreePort(), AppFixture.FreePort());
            AppFixture.CreateAccount(second, "duanwang", "dw123", "13900000105", ("1001", "1", DateTime.Now.AddDays(30)));
            // The sign-in points the device at the second server's URL.
            var main = app.SignIn("sync-lost", "duanwang", "1001", "dw123", second.Url);
            NewCategory(main, "断网分类");
            // The server is stopped only after sign-in and the new category, so the next sync
            // meets a server that no longer answers.
            second.DisposeAsync().AsTask().Wait();

            var mark = app.Menu(main, "1");
            // Any alert starting with "提示 | " is accepted, within a limit of 60; then loading must
            // hide and the local category must still be listed.
            app.WaitFor("Alert: 提示 | ", mark, 60);
            app.WaitFor("Loading hidden", mark);
            Assert.Contains(main.Categorys, c => c.Name == "断网分类");
        }

        [Fact]
        public void With_the_sync_switch_off_the_menu_says_so_and_sends_nothing()
        {
            app.CreateAccount("guanbi", "gb123", "13900000104", ("1001", "1", DateTime.Now.AddDays(30)));
            // The switch is turned off on the shared server and turned back on in finally so the
            // other tests still sync.
            app.Server.Store.SetParam("SynSwitch", "0");
            try
            {
                var main = app.SignIn("switch-off", "guanbi", "1001", "gb123");
                NewCategory(main, "不同步分类");
                var mark = app.Menu(main, "1");
                app.WaitFor("Toast: 同步功能暂时无法使用", mark);
                app.OnMain(() => { });
                // No loading line may follow the mark, and the server must hold no category for
                // this account.
                Assert.DoesNotContain(app.Lines(mark), l => l.StartsWith("Loading:", StringComparison.Ordinal));
                Assert.Equal("0", app.Server.SyncStore.Scalar("select count(0) from category where user_name='guanbi'"));
            }
            finally
            {
                app.Server.Store.SetParam("SynSwitch", "1");
            }
        }
    }
}
