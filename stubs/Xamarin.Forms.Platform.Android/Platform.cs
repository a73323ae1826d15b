// Stand-in for Xamarin.Forms.Platform.Android.Platform: the headless renderer host of an activity.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    // Shows the application's pages: writes `Page: <type> | <title>` to stdout when a page comes into view,
    // sends Appearing/Disappearing, creates the renderers (exported or a plain container) for each element
    // of a shown page and so attaches its effects. Alerts, action sheets and prompts are written to stdout
    // and answered by AlertAnswer/ActionSheetAnswer/PromptAnswer (a user who accepts).
    public sealed class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        // the host of the activity that loaded an application last (a new one replaces it)
        static Platform current;

        // the answer to DisplayAlert: true = the accept button
        public static Func<AlertArguments, bool> AlertAnswer { get; set; } = DefaultAlertAnswer;

        // the answer to DisplayActionSheet: the first button listed (destruction first, as Android lists it)
        public static Func<ActionSheetArguments, string> ActionSheetAnswer { get; set; } = DefaultActionSheetAnswer;

        // the answer to DisplayPromptAsync: OK with the text as it was
        public static Func<PromptArguments, string> PromptAnswer { get; set; } = DefaultPromptAnswer;

        public static bool DefaultAlertAnswer(AlertArguments arguments) => true;

        public static string DefaultActionSheetAnswer(ActionSheetArguments arguments) =>
            arguments.Destruction ?? arguments.Buttons?.FirstOrDefault() ?? arguments.Cancel;

        public static string DefaultPromptAnswer(PromptArguments arguments) => arguments.InitialValue ?? "";

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            renderers.TryGetValue(element, out var renderer) ? renderer : null;

        readonly Context context;
        readonly Application application;
        Page shownRoot;
        Page shownPage;

        internal Platform(Context context, Application application)
        {
            this.context = context;
            this.application = application;
            current?.Dispose();
            current = this;
            application.PropertyChanged += OnApplicationPropertyChanged;
            application.ModalPushed += OnModalChanged;
            application.ModalPopped += OnModalChanged;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, OnActionSheet);
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, OnPrompt);
            Refresh();
        }

        // back button: the top page (or its navigation) handles it, else a modal page is closed
        internal bool SendBackButtonPressed()
        {
            var modals = application.NavigationProxy.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
            if (page == null)
                return false;
            if (page.SendBackButtonPressed())
                return true;
            if (modals.Count == 0)
                return false;
            application.NavigationProxy.PopModalAsync();
            return true;
        }

        internal void Dispose()
        {
            application.PropertyChanged -= OnApplicationPropertyChanged;
            application.ModalPushed -= OnModalChanged;
            application.ModalPopped -= OnModalChanged;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            Unhook(shownRoot);
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                Refresh();
        }

        void OnModalChanged(object sender, EventArgs e) => Refresh();

        void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(NavigationPage.CurrentPage) || e.PropertyName == nameof(Shell.CurrentItem) || e.PropertyName == nameof(Shell.CurrentState))
                Refresh();
        }

        void OnShellNavigated(object sender, ShellNavigatedEventArgs e) => Refresh();

        // brings the page now in view on screen, as the renderers do when the root, a stack or a tab changes
        void Refresh()
        {
            var modals = application.NavigationProxy.ModalStack;
            var root = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
            if (root != shownRoot)
            {
                Unhook(shownRoot);
                // a root replaced or closed goes with its pages; one covered by a modal page only hides its page
                if (shownRoot != null && shownRoot != application.MainPage && !modals.Contains(shownRoot))
                    shownRoot.SendDisappearing();
                shownRoot = root;
                Hook(root);
            }
            var page = VisiblePage(root);
            if (page == shownPage)
                return;
            shownPage?.SendDisappearing();
            shownPage = page;
            if (page == null)
                return;
            Console.WriteLine(string.IsNullOrEmpty(page.Title) ? "Page: " + page.GetType().Name : "Page: " + page.GetType().Name + " | " + page.Title);
            Render(root, context);
            Render(page, context);
            root.SendAppearing();
            page.SendAppearing();
        }

        void Hook(Page page)
        {
            if (page == null)
                return;
            page.PropertyChanged += OnPagePropertyChanged;
            if (page is Shell shell)
                shell.Navigated += OnShellNavigated;
        }

        void Unhook(Page page)
        {
            if (page == null)
                return;
            page.PropertyChanged -= OnPagePropertyChanged;
            if (page is Shell shell)
                shell.Navigated -= OnShellNavigated;
        }

        // the page in view: a navigation's current page, a Shell's pushed page or its current tab's
        // content (created now, as Android's Shell renderer does)
        static Page VisiblePage(Page page)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                    return VisiblePage(navigationPage.CurrentPage);
                case Shell shell:
                    var section = shell.CurrentItem?.CurrentItem;
                    if (section == null)
                        return null;
                    if (section.Stack.Count > 1)
                        return section.Stack[section.Stack.Count - 1];
                    return ((IShellContentController)section.CurrentItem)?.GetOrCreateContent();
                default:
                    return page;
            }
        }

        // as Forms' Platform.CreateRendererWithContext: renders an element shown outside the application's pages (a popup)
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            Render(element, context);
            return GetRenderer(element);
        }

        // creates the renderers of the page's elements, and of elements added to it later
        static void Render(VisualElement page, Context context)
        {
            if (GetRenderer(page) != null)
                return;
            RenderElement(page, context);
            foreach (var element in ((IElementController)page).Descendants())
                RenderElement(element, context);
            page.DescendantAdded += (sender, e) => RenderElement(e.Element, context);
        }

        static void RenderElement(Element element, Context context)
        {
            if (!(element is VisualElement visualElement) || GetRenderer(visualElement) != null)
                return;
            var handlerType = Registrar.Registered.GetHandlerTypeForObject(visualElement);
            var renderer = handlerType != null && typeof(IVisualElementRenderer).IsAssignableFrom(handlerType)
                ? (IVisualElementRenderer)Activator.CreateInstance(handlerType, context)
                : new DefaultRenderer(context);
            renderers.Add(visualElement, renderer);
            renderer.SetElement(visualElement);
            // as Platform.SetRenderer does: the element is now on a platform (Forms holds alerts etc. until then)
            visualElement.IsPlatformEnabled = true;
        }

        void OnAlert(Page sender, AlertArguments arguments)
        {
            Console.WriteLine("Alert: " + arguments.Title + " | " + arguments.Message + " | " + arguments.Accept + "/" + arguments.Cancel);
            var answer = AlertAnswer(arguments);
            new Handler(Looper.MainLooper).Post(() => arguments.SetResult(answer));
        }

        void OnActionSheet(Page sender, ActionSheetArguments arguments)
        {
            var buttons = new List<string>();
            if (arguments.Destruction != null)
                buttons.Add(arguments.Destruction);
            if (arguments.Buttons != null)
                buttons.AddRange(arguments.Buttons);
            Console.WriteLine("ActionSheet: " + arguments.Title + " | " + string.Join(", ", buttons) + " | " + arguments.Cancel);
            var answer = ActionSheetAnswer(arguments);
            new Handler(Looper.MainLooper).Post(() => arguments.SetResult(answer));
        }

        void OnPrompt(Page sender, PromptArguments arguments)
        {
            Console.WriteLine("Prompt: " + arguments.Title + " | " + arguments.Message + " | " + arguments.Accept + "/" + arguments.Cancel);
            var answer = PromptAnswer(arguments);
            new Handler(Looper.MainLooper).Post(() => arguments.SetResult(answer));
        }
    }
}
