using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Activity = Android.App.Activity;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLiaServer;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace FentaLia.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// The replacement server on free loopback ports, and the app started as AndroidHost starts it. Each
    /// "device" is its own home folder (its Preferences and local database). What the app writes to stdout
    /// (toasts, pages, alerts, JNI calls) is kept, so a test waits for the lines it expects.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public RunningServer Server { get; }
        public string Root { get; }
        readonly Output output;

        public AppFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "fentalia-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            output = new Output(Console.Out);
            Console.SetOut(output);
            Server = ServerHost.Start(Path.Combine(Root, "server.db3"), FreePort(), FreePort());
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the app on the device named, as the launcher does, and waits until it shows a page.</summary>
        public Activity Start(string device, string serverUrl = null)
        {
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, device));
            var mark = Mark();
            var activity = AndroidHost.Launcher.Launch(serverUrl ?? Server.Url);
            WaitFor("Page: ", mark);
            return activity;
        }

        public int Mark() => output.Count;

        /// <summary>The address of a server that does not answer: a loopback port nothing listens on.</summary>
        public static string UnreachableUrl() => "http://127.0.0.1:" + FreePort();

        /// <summary>Runs the test's steps while the app's server (the setting Global.PostMainURL) does not answer.</summary>
        public void Unreachable(Action steps)
        {
            OnMain(() => FentaLia.AppClass.Global.PostMainURL = UnreachableUrl());
            try
            {
                steps();
            }
            finally
            {
                OnMain(() => FentaLia.AppClass.Global.PostMainURL = Server.Url);
            }
        }

        /// <summary>Waits for a stdout line starting with the text, written after the mark; returns it.</summary>
        public string WaitFor(string start, int mark, int seconds = 20)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < until)
            {
                var line = output.From(mark).FirstOrDefault(l => l.StartsWith(start, StringComparison.Ordinal));
                if (line != null)
                    return line;
                Thread.Sleep(20);
            }
            throw new TimeoutException($"no line \"{start}…\" after mark {mark}:\n" + string.Join("\n", output.From(mark)));
        }

        public IEnumerable<string> Lines(int mark) => output.From(mark);

        /// <summary>Runs the action on the app's main thread and waits for it, and for what it queued before (on the main thread, at once).</summary>
        public T OnMain<T>(Func<T> action)
        {
            if (!Device.IsInvokeRequired)
                return action();
            var task = Device.InvokeOnMainThreadAsync(action);
            if (!task.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the app's main thread did not run the action");
            return task.Result;
        }

        public void OnMain(Action action) => OnMain(() =>
        {
            action();
            return 0;
        });

        public Page CurrentPage => OnMain(() => Shown(Application.Current.MainPage));

        static Page Shown(Page page)
        {
            if (page is NavigationPage navigation)
                return navigation.CurrentPage;
            if (page is Shell shell)
                return shell.CurrentPage;
            return page;
        }

        /// <summary>
        /// Starts the device and signs in on its login page (or is signed in by its saved login); returns the
        /// main page's view model. A phone of its own shows no popup left over from another test's phone.
        /// </summary>
        internal MainViewModel SignIn(string device, string user, string job, string password, string serverUrl = null)
        {
            var mark = Mark();
            Start(device, serverUrl);
            OnMain(() => PopupNavigation.Instance.PopAllAsync());
            if (CurrentPage is LoginPage page)
            {
                var login = (LoginViewModel)page.BindingContext;
                OnMain(() =>
                {
                    login.UserName = user;
                    login.JobNum = job;
                    login.PassWord = password;
                    login.LoginCommand.Execute(null);
                });
            }
            WaitFor("Page: MainPage", mark);
            return (MainViewModel)CurrentPage.BindingContext;
        }

        /// <summary>Shows the main page's tab with the title; returns its page's view model.</summary>
        public object OpenTab(string title)
        {
            var mark = Mark();
            OnMain(() =>
            {
                var tabs = ((Shell)Application.Current.MainPage).CurrentItem;
                tabs.CurrentItem = tabs.Items.Single(t => t.Title == title);
            });
            WaitFor("Page: ", mark);
            return CurrentPage.BindingContext;
        }

        /// <summary>Waits until the condition, read on the app's main thread, holds.</summary>
        public void Until(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(20);
            while (!OnMain(condition))
            {
                Assert.True(DateTime.UtcNow < until, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>The view model of the popup on top, once it is a T.</summary>
        public object Popup<T>()
        {
            Until(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is T);
            return OnMain(() => PopupNavigation.Instance.PopupStack.Last().BindingContext);
        }

        /// <summary>Once no popup is left, taps the main page's top-right menu item (同步 "1", 新增分类 "2", 新增知识 "3"); returns the mark taken before the tap.</summary>
        internal int Menu(MainViewModel main, string id)
        {
            Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
            OnMain(() => main.RightTopMenuCommand.Execute(null));
            var menu = (PopupMenuViewModel)Popup<PopupMenuPage>();
            var mark = Mark();
            OnMain(() => menu.ItemTappedMenuCommand.Execute(menu.MenuItems.Single(m => m.MenuID == id)));
            return mark;
        }

        /// <summary>An account with its job numbers, made on the server's store; a job number is live until its expiry.</summary>
        public void CreateAccount(string user, string password, string tel, params (string job, string limits, DateTime expire)[] jobs) =>
            CreateAccount(Server, user, password, tel, jobs);

        /// <summary>The same, on the server given.</summary>
        public static void CreateAccount(RunningServer server, string user, string password, string tel, params (string job, string limits, DateTime expire)[] jobs)
        {
            server.Store.Exec("insert into users(user_name,pass_word,tel,qq,email,weixin,reg_source,reg_time,manage_limit) values(@u,@p,@t,'','','','2',@n,'1')",
                "@u", user, "@p", password, "@t", tel, "@n", Store.Now());
            foreach (var (job, limits, expire) in jobs)
            {
                server.Store.Exec("insert into job_number(user_name,job_number,pass_word,remark,limits,expire_time,status,create_time) values(@u,@j,@p,'',@l,@e,'1',@n)",
                    "@u", user, "@j", job, "@p", password, "@l", limits, "@e", expire.ToString(Store.TimeFormat), "@n", Store.Now());
            }
        }

        public void Dispose()
        {
            Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        sealed class Output : TextWriter
        {
            readonly TextWriter inner;
            readonly List<string> lines = new List<string>();
            readonly StringBuilder pending = new StringBuilder();

            public Output(TextWriter inner)
            {
                this.inner = inner;
            }

            public override Encoding Encoding => Encoding.UTF8;

            public int Count
            {
                get { lock (lines) return lines.Count; }
            }

            public List<string> From(int mark)
            {
                lock (lines) return lines.Skip(mark).ToList();
            }

            public override void Write(char value)
            {
                lock (lines)
                {
                    inner.Write(value);
                    if (value == '\n')
                    {
                        lines.Add(pending.ToString().TrimEnd('\r'));
                        pending.Clear();
                    }
                    else
                    {
                        pending.Append(value);
                    }
                }
            }

            public override void Write(string value)
            {
                foreach (var c in value ?? "")
                    Write(c);
            }
        }
    }
}
