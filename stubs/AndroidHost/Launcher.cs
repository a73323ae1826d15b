// Stand-in for the phone's launcher: starts the app's MainLauncher activity on the main thread, as Android does.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace AndroidHost
{
    public static class Launcher
    {
        static readonly object gate = new object();
        static Thread mainThread;

        // dotnet run --project stubs/AndroidHost -- --server http://127.0.0.1:PORT
        public static void Main(string[] args)
        {
            var index = Array.IndexOf(args, "--server");
            var serverUrl = index >= 0 && index + 1 < args.Length ? args[index + 1] : null;

            Looper.PrepareMainLooper();
            new Handler(Looper.MainLooper).Post(() => Start(serverUrl));
            Looper.Loop();
        }

        // For a test: runs the main looper on a background thread (started once), launches the app on it
        // as Main does, waits until the activity's OnCreate has finished and returns the activity.
        public static Activity Launch(string serverUrl)
        {
            lock (gate)
            {
                if (mainThread == null || !mainThread.IsAlive)
                {
                    var ready = new ManualResetEventSlim();
                    mainThread = new Thread(() =>
                    {
                        Looper.PrepareMainLooper();
                        ready.Set();
                        try
                        {
                            Looper.Loop();
                        }
                        catch (Exception e)
                        {
                            // as on Android, an exception nobody caught ends the app's main thread
                            Console.Error.WriteLine("FATAL EXCEPTION: main" + Environment.NewLine + e);
                            Looper.MyLooper().Quit();
                        }
                    }) { IsBackground = true, Name = "main" };
                    mainThread.Start();
                    ready.Wait();
                }
            }

            var launched = new TaskCompletionSource<Activity>();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try
                {
                    launched.SetResult(Start(serverUrl));
                }
                catch (Exception e)
                {
                    launched.SetException(e);
                }
            });
            return launched.Task.GetAwaiter().GetResult();
        }

        // Points the app at the server, then launches the activity the app marks MainLauncher.
        static Activity Start(string serverUrl)
        {
            if (serverUrl != null)
                FentaLia.AppClass.Global.PostMainURL = serverUrl;
            // the app's own files folder, which a phone always has
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify));
            var main = Assembly.Load("FentaLia.Droid").GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return ActivityThread.LaunchActivity(new Intent(Application.Context, main));
        }
    }
}
