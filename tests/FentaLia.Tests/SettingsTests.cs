/*
 * Inserts two knowledge rows and a cache file, then changes the sort twice on the Settings page,
 * reading the main list after each change. It then checks the saved sort preference and that
 * clearing the cache leaves the cache folder empty.
 */
using System;
using System.IO;
using System.Linq;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLiaServer;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    /// <summary>The Settings page from the My page: the default sort re-sorts the main page's knowledge list; the cache is cleared.</summary>
    [Collection("App")]
    public class SettingsTests
    {
        /// <summary>
        /// Shared through the "App" collection, as in the other test classes.
        /// </summary>
        readonly AppFixture app;

        public SettingsTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void A_chosen_sort_is_saved_and_re_sorts_the_main_list_and_clear_cache_empties_the_cache()
        {
            app.CreateAccount("shezhi", "密码pw1", "13900000201", ("1001", "1", DateTime.Now.AddDays(30)));
            // The device name differs from the user name "shezhi", which the inserted rows carry.
            var main = app.SignIn("settings", "shezhi", "1001", "密码pw1");
            // 本地库按此顺序写入两条知识 (本地 ID 升序: 退货流程, 换货流程)
            app.OnMain(() =>
            {
                var db = new SQliteDatabase();
                // Use times 5 and 1 are chosen so that the expected orders below could not come
                // from sorting by use.
                foreach (var (name, useTime) in new[] { ("退货流程", 5), ("换货流程", 1) })
                {
                    db.NewKnowledgeData(new Knowledge
                    {
                        UniqueID = Guid.NewGuid().ToString("N"), Name = name, DataDesc = name + "说明", UserName = "shezhi", JobNum = "1001",
                        TypeID = 1, UseTime = useTime, CreateTime = Store.Now(), UpdateTime = Store.Now(),
                    });
                }
            });
            var cached = Path.Combine(FileSystem.CacheDirectory, "缓存图片.png");
            File.WriteAllBytes(cached, new byte[] { 0x89, 0x50, 0x4E, 0x47 });

            var my = (MyViewModel)app.OpenTab("我的");
            var mark = app.Mark();
            app.OnMain(() => my.MyItemTapCommand.Execute(my.MyItems.Single(i => i.ItemName == "设置")));
            app.WaitFor("Page: SettingsPage", mark);
            var page = (SettingsPage)app.CurrentPage;
            var settings = (SettingsViewModel)page.BindingContext;

            // Passes the page's RadioButton itself as the parameter and reads the main list in the
            // same UI-thread call.
            string[] Sort(string radio) => app.OnMain(() =>
            {
                settings.CheckedChangedSortCommand.Execute(page.FindByName<RadioButton>(radio));
                return main.Knowls.Select(k => k.Name).ToArray();
            });
            // Descending puts 换货流程, the second row written, first, even though its use count of 1
            // is the lower one.
            Assert.Equal(new[] { "换货流程", "退货流程" }, Sort("rbDesc"));
            Assert.Equal(new[] { "退货流程", "换货流程" }, Sort("rbAsc"));
            // After choosing rbAsc, the saved DefaultSort preference is 1.
            Assert.Equal(1, Preferences.Get("DefaultSort", 0));

            mark = app.Mark();
            app.OnMain(() => settings.ClearCacheTapCommand.Execute(null));
            app.WaitFor("Toast: 清除成功", mark);
            // Every entry under the cache folder must be gone, not only the file written here.
            Assert.Empty(Directory.GetFileSystemEntries(FileSystem.CacheDirectory));
        }
    }
}
