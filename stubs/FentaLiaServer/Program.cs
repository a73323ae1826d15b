// Stands in for the member web service at Global.PostMainURL and the account's SQL Server: its start and settings.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace FentaLiaServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = ServerHost.Start(args);
            Console.WriteLine($"FentaLiaServer: {server.Url}  store {server.Store.Path}  sql 127.0.0.1,{server.Settings.SqlPort} on {server.SyncStore.Path}");
            server.App.WaitForShutdown();
            server.DisposeAsync().AsTask().Wait();
        }
    }

    /// <summary>
    /// Settings, from the command line (--name value) or the environment (a variable of the same name):
    /// urls, store, sql-port, sql-user, sql-password, sql-catalog, upload-pic-size, syn-switch, login-check-interval,
    /// month-amount, year-amount, month-amount-ios, year-amount-ios, app-update-ios-url, wechat-app-id,
    /// wechat-partner-id, alipay-app-id, pay-secret, apple-month-product-id, apple-year-product-id.
    /// </summary>
    public sealed class Settings
    {
        readonly IConfiguration config;

        public Settings(IConfiguration config)
        {
            this.config = config;
        }

        public string Get(string name, string fallback)
        {
            string v = config[name];
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        public string StorePath => Get("store", "fentalia-server.db3");
        public int SqlPort => int.Parse(Get("sql-port", "14330"));
        public string SqlUser => Get("sql-user", "fentalia");
        public string SqlPassword => Get("sql-password", "fentalia-sync");
        public string SqlCatalog => Get("sql-catalog", "FentaLia");
        public string WeChatAppId => Get("wechat-app-id", "YOUR_WECHAT_APP_ID");
        public string WeChatPartnerId => Get("wechat-partner-id", "YOUR_WECHAT_PARTNER_ID");
        public string AlipayAppId => Get("alipay-app-id", "YOUR_ALIPAY_APP_ID");
        public string PaySecret => Get("pay-secret", "fentalia-server-secret");
        public string AppleMonthProductId => Get("apple-month-product-id", "com.valdavel.FentaLia.NonRenewal.OneMonth");
        public string AppleYearProductId => Get("apple-year-product-id", "com.valdavel.FentaLia.NonRenewal.OneYear");

        /// <summary>
        /// The softparam values (notes §2.1) are written to the store's soft_param table at every start, and read
        /// from there on each request, so a test may change a row while the server runs.
        /// </summary>
        public void WriteSoftParams(Store store)
        {
            store.SetParam("UploadPicSize", Get("upload-pic-size", "2"));
            store.SetParam("SynSwitch", Get("syn-switch", "1"));
            store.SetParam("LoginCheckInterval", Get("login-check-interval", "60"));
            store.SetParam("Reserved", "0");
            store.SetParam("MonthAmount", Get("month-amount", "10"));
            store.SetParam("YearAmount", Get("year-amount", "56"));
            store.SetParam("MonthAmountiOS", Get("month-amount-ios", "12"));
            store.SetParam("YearAmountiOS", Get("year-amount-ios", "68"));
            store.SetParam("AppUpdateiOSURL", Get("app-update-ios-url", "https://apps.apple.com/"));
        }
    }

    /// <summary>A started server: the web app, its store and the TDS listener on its own database. DisposeAsync stops both.</summary>
    public sealed class RunningServer : IAsyncDisposable
    {
        readonly Action stopSql;

        internal RunningServer(WebApplication app, Store store, Store syncStore, Settings settings, Action stopSql)
        {
            App = app;
            Store = store;
            SyncStore = syncStore;
            Settings = settings;
            this.stopSql = stopSql;
            Url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        public WebApplication App { get; }
        public Store Store { get; }
        /// <summary>The account's SQL Server database (category, knowledge), the only one the TDS listener reaches.</summary>
        public Store SyncStore { get; }
        public Settings Settings { get; }
        /// <summary>The base URL to put in Global.PostMainURL, e.g. http://127.0.0.1:5080.</summary>
        public string Url { get; }
        /// <summary>One line per code sent: "tel code".</summary>
        public string SmsOutboxPath => Store.Path + ".sms.txt";

        public async ValueTask DisposeAsync()
        {
            await App.StopAsync();
            stopSql?.Invoke();
            await App.DisposeAsync();
        }
    }

    public static class ServerHost
    {
        public static RunningServer Start(string storePath, int httpPort, int sqlPort) =>
            Start(new[] { "--urls", $"http://127.0.0.1:{httpPort}", "--store", storePath, "--sql-port", sqlPort.ToString() });

        public static RunningServer Start(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ApplicationName = typeof(ServerHost).Assembly.GetName().Name,
                ContentRootPath = AppContext.BaseDirectory,
            });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            }
            var settings = new Settings(builder.Configuration);
            var store = new Store(settings.StorePath);
            store.CreateTables();
            settings.WriteSoftParams(store);

            var app = builder.Build();
            Endpoints.Map(app, store, settings);
            app.Start();

            // The account's SQL Server for the sync (TDS listener), on a SQLite file of its own beside the store.
            var syncStore = new Store(store.Path + ".sync.db3");
            var sql = new FentaLiaServer.Tds.TdsListener(syncStore.Path, settings.SqlPort, settings.SqlUser, settings.SqlPassword);
            sql.Start();
            return new RunningServer(app, store, syncStore, settings, sql.Stop);
        }
    }
}
