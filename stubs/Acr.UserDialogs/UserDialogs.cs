// Stand-in for Acr.UserDialogs: toasts and loading indicators, written to stdout.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void Toast(ToastConfig config);

        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null);
    }

    public interface IProgressDialog : IDisposable
    {
    }

    public enum MaskType
    {
        Black
    }

    public partial class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new ConsoleUserDialogs();
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; }

        public TimeSpan Duration { get; private set; }

        public System.Drawing.Color? BackgroundColor { get; private set; }

        public ToastConfig SetDuration(int millis)
        {
            Duration = TimeSpan.FromMilliseconds(millis);
            return this;
        }

        public ToastConfig SetBackgroundColor(System.Drawing.Color color)
        {
            BackgroundColor = color;
            return this;
        }
    }

    class ConsoleUserDialogs : IUserDialogs
    {
        public void Toast(ToastConfig config)
        {
            // This stub only prints the message to the console and ignores Duration and
            // BackgroundColor; Acr.UserDialogs itself shows an on-screen toast.
            Console.WriteLine("Toast: " + config.Message);
        }

        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            var dialog = new ConsoleProgressDialog();
            if (show)
                dialog.Show(title);
            return dialog;
        }
    }

    class ConsoleProgressDialog : IProgressDialog
    {
        bool showing;

        public void Show(string title)
        {
            showing = true;
            Console.WriteLine("Loading: " + title);
        }

        public void Dispose()
        {
            if (!showing)
                return;
            showing = false;
            Console.WriteLine("Loading hidden");
        }
    }
}
