/*
 * Drives the main page's knowledge base through its view models, as the user would, and then
 * checks both the lists on screen and the rows in the device's SQLite file. Each test signs in its
 * own account, using the device name as the user name. AddKnowledge creates a category and an item
 * through the real popups and pages, and StoredKnowledge reads a row back by its unique ID. Every
 * UI action runs through app.OnMain. Each wait on the log starts from a Mark taken just before the
 * action, so it can only match output produced after that point.
 */
using System;
using System.IO;
using System.Linq;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using Rg.Plugins.Popup.Services;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>
    /// The knowledge base on the main page: categories and knowledge items kept in the device's local
    /// SQLite database, search, copy/use counting, edit and delete (the local part).
    /// </summary>
    [Collection("App")]
    public class KnowledgeTests
    {
        /// <summary>
        /// One fixture shared by every class in the "App" collection; xUnit runs the classes of a
        /// collection one after another, so the single app, its popup stack, environment variables
        /// and preferences are never touched by two tests at once.
        /// </summary>
        readonly AppFixture app;

        public KnowledgeTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>A live job number of its own, signed in on a device of its own; the main page's view model.</summary>
        MainViewModel SignIn(string device)
        {
            // The job number expires a year ahead, so sign-in is not refused as expired.
            app.CreateAccount(device, "密码pw1", "13800000000", ("1001", "1", DateTime.Now.AddYears(1)));
            // The device string is also passed as the user name, so rows the app stores carry it
            // as UserName; the first test checks this with "knowl-new".
            return app.SignIn(device, device, "1001", "密码pw1");
        }

        /// <summary>
        /// 新增分类, then 新增知识 in it, as the user does on the main page of the type shown; the picture (if any)
        /// is what the picker returns, and the user opens the picker once more and cancels.
        /// </summary>
        Knowl AddKnowledge(MainViewModel main, string category, string name, string desc, string picture = null)
        {
            // Menu item "2" opens the new-category popup, whose view model Popup returns once it
            // is shown.
            app.Menu(main, "2");
            var categNew = (PopupCategNewViewModel)app.Popup<PopupCategoryNewPage>();
            app.OnMain(() =>
            {
                categNew.Name = category;
                categNew.CategoryNewConfirmCommand.Execute(null);
            });
            // Confirm may finish later, so this waits until the category is in main.Categorys; the
            // new-knowledge page opened next must be able to list it.
            app.Until(() => main.Categorys.Any(c => c.Name == category));

            // The mark is taken before the menu tap, so WaitFor cannot match a "Page:
            // KnowlNewPage" line left by an earlier call.
            var mark = app.Mark();
            app.Menu(main, "3");
            app.WaitFor("Page: KnowlNewPage", mark);
            var knowlNew = (KnowlNewViewModel)app.CurrentPage.BindingContext;
            // The picker returns the file named by this variable; with a null picture the first
            // pick also returns nothing.
            Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", picture);
            try
            {
                app.OnMain(() => knowlNew.SelectKnowlPicCommand.Execute(null));
            }
            finally
            {
                // Clearing it in finally makes the second pick below act as a cancel, and keeps
                // the variable from leaking into other tests even if the first pick throws.
                Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", null);
            }
            mark = app.Mark();
            app.OnMain(() =>
            {
                knowlNew.Name = name;
                knowlNew.DataDesc = desc;
                knowlNew.SelectKnowlPicCommand.Execute(null);
                // Single throws if the category is missing from the page's list or listed twice.
                knowlNew.SelectedCategChangedCommand.Execute(knowlNew.Categorys.Single(c => c.Name == category));
                knowlNew.SaveKnowlCommand.Execute(null);
            });
            app.WaitFor("Toast: 新增成功", mark);
            // Single also fails the helper if the saved item is absent from, or doubled in, the
            // list of the type shown.
            return app.OnMain(() => main.Knowls.Single(k => k.Name == name));
        }

        /// <summary>
        /// Opens the same file the app writes in MyDocuments; each caller disposes its own
        /// connection.
        /// </summary>
        static SQLiteConnection LocalDb() =>
            new SQLiteConnection(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "kfxzsdbapp.db3"));

        static Knowledge StoredKnowledge(string uniqueId)
        {
            using var db = LocalDb();
            // SingleOrDefault gives null once the row is deleted, which the delete test relies on;
            // a duplicate unique ID would throw.
            return db.Query<Knowledge>("select * from knowledge where unique_id=?", uniqueId).SingleOrDefault();
        }

        [Fact]
        public void New_category_and_knowledge_are_stored_locally_and_listed_on_the_main_page()
        {
            var main = SignIn("knowl-new");

            var knowl = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请无理由退货，请保留发票。");

            using (var db = LocalDb())
            {
                var category = db.Query<Category>("select * from category where name=?", "售后服务").Single();
                // The category row is tied to the signed-in user name, the job number and type 1,
                // the type shown after sign-in.
                Assert.Equal(("knowl-new", "1001", 1), (category.UserName, category.JobNum, category.TypeID));
                var stored = StoredKnowledge(knowl.UniqueID);
                Assert.Equal(("退货流程", "七天内可申请无理由退货，请保留发票。", category.UniqueID, 1),
                    (stored.Name, stored.DataDesc, stored.CategoryUniqueID, stored.TypeID));
                // The initials of the pinyin of the name, upper case: 退货流程 → tui huo liu cheng →
                // THLC.
                Assert.Equal("THLC", stored.NamePYCode);
            }
            Assert.Contains(main.Categorys, c => c.Name == "售后服务");
            // Once an item is listed, the empty placeholder hides.
            Assert.False(main.IsEmptyVisible);
        }

        [Fact]
        public void Search_finds_by_pinyin_initials_and_Chinese_part_only_in_the_type_shown()
        {
            var main = SignIn("knowl-search");
            var shown = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");
            // Switches to the second type before adding, so 换货流程 is stored under that type rather
            // than the one searched.
            app.OnMain(() => main.LoadTypeKnowlCommand.Execute(main.TypeItems[1]));
            AddKnowledge(main, "私人备忘", "换货流程", "联系快递上门取件。");
            // Back to the first type, so the search page opens for the type that holds 退货流程 only.
            app.OnMain(() => main.LoadTypeKnowlCommand.Execute(main.TypeItems[0]));

            var mark = app.Mark();
            app.OnMain(() => main.LeftTopSearchCommand.Execute(null));
            app.WaitFor("Page: SearchPage", mark);
            var search = (SearchViewModel)app.CurrentPage.BindingContext;

            // The keyword is set and the search run in the same UI-thread call, and the IDs are
            // read straight after, so the results must be filled synchronously.
            string[] Find(string keyword) => app.OnMain(() =>
            {
                search.KeywordName = keyword;
                search.TextChangedCommand.Execute(null);
                return search.Knowls.Select(k => k.UniqueID).ToArray();
            });
            // Lower-case "thlc" matches the stored "THLC", so initials match regardless of case.
            Assert.Equal(new[] { shown.UniqueID }, Find("thlc"));
            Assert.Equal(new[] { shown.UniqueID }, Find("退货"));
            // 流程 is also part of 换货流程, yet only the item of the type shown is returned.
            Assert.Equal(new[] { shown.UniqueID }, Find("流程"));
            Assert.Empty(Find("换货"));
        }

        [Fact]
        public void Copy_and_the_picture_share_copy_the_text_and_count_each_use()
        {
            var main = SignIn("knowl-copy");
            // The picture the picker will return, written under this test's own folder.
            var picture = Path.Combine(app.Root, "knowl-copy", "发票.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            var knowl = AddKnowledge(main, "售后服务", "开具发票", "请在订单页申请电子发票。", picture);
            // Xamarin.Essentials' clipboard is backed by this file, so the copied text can be read
            // back from disk.
            var clipboard = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), ".essentials", "clipboard.txt");

            var mark = app.Mark();
            app.OnMain(() => main.KnowlCopyCommand.Execute(knowl));
            app.WaitFor("Toast: 复制成功", mark);
            Assert.Equal("请在订单页申请电子发票。", File.ReadAllText(clipboard));
            // Each copy adds one to the stored UseTime: 0 → 1 here.
            Assert.Equal(1, StoredKnowledge(knowl.UniqueID).UseTime);

            // Deleting the file proves that the share below writes the text to the clipboard again
            // rather than leaving the earlier copy.
            File.Delete(clipboard);
            mark = app.Mark();
            app.OnMain(() => main.KnowlPictureCommand.Execute(knowl));
            var image = (KnowlImageViewModel)app.Popup<KnowlImagePage>();
            app.OnMain(() => image.KnowlImageShareCommand.Execute(null));
            // The log line carries the path of the shared file after the prefix; its bytes must
            // equal the picked picture.
            var shared = app.WaitFor("Share: file ", mark).Substring("Share: file ".Length);
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(shared));
            Assert.Equal("请在订单页申请电子发票。", File.ReadAllText(clipboard));
            // The share counts as a second use: 1 → 2.
            Assert.Equal(2, StoredKnowledge(knowl.UniqueID).UseTime);
            // Waits until the image popup is on top of the popup stack before its back command
            // runs.
            app.Until(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is KnowlImagePage);
            app.OnMain(() => image.KnowlImageBackCommand.Execute(null));
        }

        [Fact]
        public void Edit_and_delete_of_knowledge_and_category_change_the_local_database()
        {
            var main = SignIn("knowl-edit");
            var knowl = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");

            var mark = app.Mark();
            app.OnMain(() => main.EditKnowlCommand.Execute(knowl));
            app.WaitFor("Page: KnowlEditPage", mark);
            var edit = (KnowlEditViewModel)app.CurrentPage.BindingContext;
            app.OnMain(() =>
            {
                edit.Name = "换货流程";
                edit.DataDesc = "十五天内可申请换货。";
                edit.SaveKnowlCommand.Execute(null);
            });
            app.WaitFor("Toast: 修改成功", mark);
            var stored = StoredKnowledge(knowl.UniqueID);
            Assert.Equal(("换货流程", "十五天内可申请换货。", "HHLC"), (stored.Name, stored.DataDesc, stored.NamePYCode));
            // The list's item object itself takes the new name, without a reload.
            Assert.Equal("换货流程", knowl.Name);

            var category = app.OnMain(() => main.Categorys.Single());
            app.OnMain(() => main.LongClickedCategoryCommand.Execute(category));
            var longMenu = (CateLongMenuViewModel)app.Popup<CateLongMenu>();
            app.OnMain(() => longMenu.CateMenuItemTapCommand.Execute(longMenu.CateMenuItems.Single(m => m.ItemName == "编辑")));
            var categEdit = (PopupCategEditViewModel)app.Popup<PopupCategoryEditPage>();
            var changed = 0;
            // Subscribed only after the edit popup opens, so the one Name change expected comes
            // from the confirm alone.
            category.PropertyChanged += (s, e) => changed += e.PropertyName == "Name" ? 1 : 0;
            app.OnMain(() =>
            {
                categEdit.Name = "客户服务与售后支持中心热线";
                categEdit.CategoryEditConfirmCommand.Execute(null);
            });
            using (var db = LocalDb())
                Assert.Equal("客户服务与售后支持中心热线", db.Query<Category>("select * from category where unique_id=?", category.UniqueID).Single().Name);
            // the strip shows the long name cut short
            Assert.Equal(("客户服务与售后支持中...", 1), (category.Name, changed));

            mark = app.Mark();
            app.OnMain(() => main.DeleteKnowlCommand.Execute(knowl));
            // Delete first shows a confirmation; the test then waits for the list to empty and the
            // row to be gone.
            app.WaitFor("Alert: 提示 | 您确认要删除此条知识吗?", mark);
            app.Until(() => main.Knowls.Count == 0);
            Assert.Null(StoredKnowledge(knowl.UniqueID));
            Assert.True(main.IsEmptyVisible);

            // Waits until no popup is left, so Popup<CateLongMenu> gets the new long menu and not
            // one still closing.
            app.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            app.OnMain(() => main.LongClickedCategoryCommand.Execute(category));
            longMenu = (CateLongMenuViewModel)app.Popup<CateLongMenu>();
            app.OnMain(() => longMenu.CateMenuItemTapCommand.Execute(longMenu.CateMenuItems.Single(m => m.ItemName == "删除")));
            app.Until(() => main.Categorys.Count == 0);
            using (var db = LocalDb())
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from category where unique_id=?", category.UniqueID));
            // With no categories left, the category no-data flag is raised.
            Assert.True(main.IsCategoryNoData);
        }

        [Fact]
        public void An_edited_row_keeps_its_new_picture_and_category()
        {
            var main = SignIn("knowl-edit-pic");
            var knowl = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");
            AddKnowledge(main, "物流查询", "快递单号", "在订单详情页查看快递单号。");
            // The name has two dots, so the stored extension "png" must come from the last dot
            // only.
            var picture = Path.Combine(app.Root, "knowl-edit-pic", "退货单.v2.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 4, 5, 6 });

            // Opens the edit page for the same item again; it is reused at the end to read back
            // the category that was saved.
            KnowlEditViewModel Edit()
            {
                var at = app.Mark();
                app.OnMain(() => main.EditKnowlCommand.Execute(knowl));
                app.WaitFor("Page: KnowlEditPage", at);
                return (KnowlEditViewModel)app.CurrentPage.BindingContext;
            }
            var edit = Edit();
            var mark = app.Mark();
            Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", picture);
            try
            {
                app.OnMain(() => edit.SelectKnowlPicCommand.Execute(null));
            }
            finally
            {
                Environment.SetEnvironmentVariable("FENTALIA_PICK_PHOTO", null);
            }
            app.OnMain(() =>
            {
                // the picker opened again and cancelled keeps the picture picked
                edit.SelectKnowlPicCommand.Execute(null);
                // Moves the item from 售后服务 to 物流查询 in the same save as the new picture.
                edit.SelectedCategChangedCommand.Execute(edit.Categorys.Single(c => c.Name == "物流查询"));
                edit.SaveKnowlCommand.Execute(null);
            });
            app.WaitFor("Toast: 修改成功", mark);
            var stored = StoredKnowledge(knowl.UniqueID);
            // The row stores the picture bytes themselves, so they must equal the file picked.
            Assert.Equal(File.ReadAllBytes(picture), stored.Pic);
            Assert.Equal("png", stored.ExtName);

            app.OnMain(() => main.KnowlPictureCommand.Execute(knowl));
            var image = (KnowlImageViewModel)app.Popup<KnowlImagePage>();
            // The image popup shows a file whose bytes equal the new picture, not the one the row
            // had before.
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(((FileImageSource)image.ImgSource).File));
            app.OnMain(() => image.KnowlImageBackCommand.Execute(null));
            app.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            Assert.Equal("物流查询", Edit().CategSelectedItem.Name);
        }

        [Fact]
        public void Deleting_a_category_with_its_knowledge_while_none_is_chosen_drops_its_rows_from_the_list()
        {
            var main = SignIn("knowl-del-categ");
            AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");
            var parcel = AddKnowledge(main, "物流查询", "快递单号", "在订单详情页查看快递单号。");

            // Adding knowledge may leave popups closing; the long press must open onto an empty
            // stack.
            app.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            app.OnMain(() => main.LongClickedCategoryCommand.Execute(main.Categorys.Single(c => c.Name == "售后服务")));
            var longMenu = (CateLongMenuViewModel)app.Popup<CateLongMenu>();
            var mark = app.Mark();
            app.OnMain(() => longMenu.CateMenuItemTapCommand.Execute(longMenu.CateMenuItems.Single(m => m.ItemName == "删除")));
            // Deleting a category warns that all of its knowledge goes with it.
            app.WaitFor("Alert: 提示 | 此分类下所有知识将被一起删除", mark);
            app.Until(() => main.Categorys.Count == 1);
            // No category is chosen, so the main list keeps the other category's item and drops
            // only the deleted category's row.
            Assert.Equal(new[] { parcel.UniqueID }, app.OnMain(() => main.Knowls.Select(k => k.UniqueID).ToArray()));
        }

        [Fact]
        public void In_load_mode_a_new_item_neither_hides_a_stored_row_nor_shows_twice_after_load_more()
        {
            var main = SignIn("knowl-more");
            var first = AddKnowledge(main, "售后服务", "条目00", "说明00");
            // Writes 29 more rows straight through the app's database class into the first item's
            // category, giving 30 stored rows.
            app.OnMain(() =>
            {
                var db = new SQliteDatabase();
                for (int i = 1; i < 30; i++)
                {
                    db.NewKnowledgeData(new Knowledge
                    {
                        UniqueID = Guid.NewGuid().ToString("N"), Name = "条目" + i.ToString("00"), DataDesc = "说明", CategoryUniqueID = first.CategoryUniqueID,
                        UserName = "knowl-more", JobNum = "1001", TypeID = 1, CreateTime = "2026-01-01 00:00:00", UpdateTime = "2026-01-01 00:00:00",
                    });
                }
            });

            // 设置: 默认加载数据20条 on, 本地顺序
            var my = (MyViewModel)app.OpenTab("我的");
            var mark = app.Mark();
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems.Single(i => i.ItemName == "设置")));
            app.WaitFor("Page: SettingsPage", mark);
            var page = (SettingsPage)app.CurrentPage;
            app.OnMain(() =>
            {
                // The switch turns on default loading of 20 rows; the radio button sets local
                // order.
                page.FindByName<Switch>("switchDefaultLoad").IsToggled = true;
                ((SettingsViewModel)page.BindingContext).CheckedChangedSortCommand.Execute(page.FindByName<RadioButton>("rbAsc"));
                return Shell.Current.Navigation.PopAsync();
            });
            app.OpenTab("知识库");
            // Only the first 20 of the 30 stored rows are listed.
            Assert.Equal(20, app.OnMain(() => main.Knowls.Count));

            // Adds a 31st row while the list is paged.
            AddKnowledge(main, "新分类", "新条目", "新说明");
            app.OnMain(() => main.LoadMoreKnowlsCommand.Execute(null));
            app.Until(() => !main.IsBusy);
            using var local = LocalDb();
            // After load more, the list must hold all 31 stored IDs, each once: the new row must
            // not take the place of a stored row, nor appear again. Both sides are sorted by ID.
            Assert.Equal(local.Query<Knowledge>("select * from knowledge").Select(k => k.UniqueID).OrderBy(u => u),
                app.OnMain(() => main.Knowls.Select(k => k.UniqueID).OrderBy(u => u).ToArray()));
        }

        [Fact]
        public void Moving_knowledge_between_public_and_private_changes_its_type_and_its_list()
        {
            var main = SignIn("knowl-move");
            var knowl = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");

            // The move switches the stored type from 1 to 2 and drops the item from the list of
            // type 1 shown.
            app.OnMain(() => main.MoveToSwitchCommand.Execute(knowl));
            Assert.Equal(2, StoredKnowledge(knowl.UniqueID).TypeID);
            Assert.Empty(main.Knowls);
            Assert.True(main.IsEmptyVisible);

            app.OnMain(() => main.LoadTypeKnowlCommand.Execute(main.TypeItems[1]));
            var moved = app.OnMain(() => main.Knowls.Single());
            // Listed under the second type, the item's switch reads 移入公共, the way back to the
            // public type.
            Assert.Equal((knowl.UniqueID, "退货流程", "移入公共"), (moved.UniqueID, moved.Name, moved.MoveToSwitchText));

            app.OnMain(() => main.MoveToSwitchCommand.Execute(moved));
            // Moving again restores type 1 and empties the second type's list.
            Assert.Equal(1, StoredKnowledge(knowl.UniqueID).TypeID);
            Assert.Empty(main.Knowls);
            app.OnMain(() => main.LoadTypeKnowlCommand.Execute(main.TypeItems[0]));
            Assert.Equal(new[] { knowl.UniqueID }, app.OnMain(() => main.Knowls.Select(k => k.UniqueID).ToArray()));
        }

        [Fact]
        public void Choosing_a_category_shows_only_its_knowledge_and_the_active_tab_shows_all_again()
        {
            var main = SignIn("knowl-categ");
            var returns = AddKnowledge(main, "售后服务", "退货流程", "七天内可申请退货。");
            var parcel = AddKnowledge(main, "物流查询", "快递单号", "在订单详情页查看快递单号。");

            var category = app.OnMain(() => main.Categorys.Single(c => c.Name == "物流查询"));
            // Tapping a category narrows the list to that category's items.
            app.OnMain(() => main.ClickedCategoryCommand.Execute(category));
            Assert.Equal(new[] { parcel.UniqueID }, app.OnMain(() => main.Knowls.Select(k => k.UniqueID).ToArray()));

            app.OnMain(() => main.LoadTypeKnowlCommand.Execute(main.TypeItems[0]));
            // Selecting the type tab again lists both items; both sides are sorted because the
            // test does not fix the order.
            Assert.Equal(new[] { returns.UniqueID, parcel.UniqueID }.OrderBy(u => u),
                app.OnMain(() => main.Knowls.Select(k => k.UniqueID).OrderBy(u => u).ToArray()));
        }
    }
}
