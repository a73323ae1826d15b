// Stand-in for Rg.Plugins.Popup's PopupNavigation: the stack of popups shown over the application's pages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task PopAllAsync(bool animate = true);
    }

    public static class PopupNavigation
    {
        internal static readonly PopupStackNavigation Stack = new PopupStackNavigation();

        public static IPopupNavigation Instance => Stack;
    }

    internal class PopupStackNavigation : IPopupNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        // Set by Popup.Init on Android: creates the renderers of a pushed popup.
        internal Action<PopupPage> Render;

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (popupStack) return popupStack.ToArray(); }
        }

        /// <summary>
        /// The animate argument is ignored and the task completes at once, unlike Rg.Plugins.Popup,
        /// which plays the page's animation before its task completes.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (popupStack)
                popupStack.Add(page);
            // Shown over the application, so its resources and messages reach the popup.
            page.Parent = Application.Current;
            Render?.Invoke(page);
            Console.WriteLine("Popup: " + page.GetType().Name);
            page.SendAppearing();
            page.SendAppearingAnimationBegin();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (popupStack)
            {
                if (popupStack.Count == 0)
                    return Task.FromException(new InvalidOperationException("No popup page to pop"));
                page = popupStack[popupStack.Count - 1];
            }
            Remove(page);
            return Task.CompletedTask;
        }

        public Task PopAllAsync(bool animate = true)
        {
            // Top first, as each would be popped.
            foreach (var page in PopupStack.Reverse())
                Remove(page);
            return Task.CompletedTask;
        }

        internal void Remove(PopupPage page)
        {
            lock (popupStack)
            {
                if (!popupStack.Remove(page))
                    return;
            }
            page.SendDisappearing();
            page.Parent = null;
        }
    }
}
