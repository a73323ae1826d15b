// Stand-in for Syncfusion's SfListView: one item view per ItemsSource item, made from ItemTemplate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class SfListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null, propertyChanged: OnItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null, propertyChanged: (b, o, n) => ((SfListView)b).MakeItemViews());

        public static readonly BindableProperty AllowSwipingProperty =
            BindableProperty.Create(nameof(AllowSwiping), typeof(bool), typeof(SfListView), false);

        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);

        /// <summary>
        /// LoadMoreCommand is only stored here, unlike the real SfListView, which executes it when
        /// LoadMoreOption is AutoOnScroll and the list is scrolled to its end.
        /// </summary>
        public static readonly BindableProperty LoadMoreCommandProperty =
            BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView));

        /// <summary>
        /// These views are parented to the list but never measured or drawn, and one is made for
        /// every item, unlike the real SfListView, which creates views only for rows on screen and
        /// reuses them.
        /// </summary>
        readonly List<View> itemViews = new List<View>();
        bool watchingPages;

        // Raised once, when the page holding the list first appears.
        public event EventHandler<ListViewLoadedEventArgs> Loaded;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public bool AllowSwiping
        {
            get => (bool)GetValue(AllowSwipingProperty);
            set => SetValue(AllowSwipingProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public ICommand LoadMoreCommand
        {
            get => (ICommand)GetValue(LoadMoreCommandProperty);
            set => SetValue(LoadMoreCommandProperty, value);
        }

        public AutoFitMode AutoFitMode { get; set; }

        public DragStartMode DragStartMode { get; set; }

        public LoadMoreOption LoadMoreOption { get; set; }

        public SelectionMode SelectionMode { get; set; } = SelectionMode.Single;

        public Color SelectionBackgroundColor { get; set; }

        public double SwipeOffset { get; set; }

        public double SwipeThreshold { get; set; }

        public DragDropController DragDropController { get; set; }

        public DataTemplate RightSwipeTemplate { get; set; }

        public DataTemplate LoadMoreTemplate { get; set; }

        // Nothing is swiped open without a touch screen, so there is no swipe view to close.
        public void ResetSwipe(bool animate)
        {
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var listView = (SfListView)bindable;
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= listView.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += listView.OnCollectionChanged;
            listView.MakeItemViews();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0)
            {
                var index = e.NewStartingIndex;
                foreach (var item in e.NewItems)
                {
                    var view = CreateItemView(item);
                    if (view != null)
                        itemViews.Insert(index++, view);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0 && ItemTemplate != null)
            {
                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    itemViews[e.OldStartingIndex].Parent = null;
                    itemViews.RemoveAt(e.OldStartingIndex);
                }
            }
            else
            {
                MakeItemViews();
            }
        }

        void MakeItemViews()
        {
            foreach (var view in itemViews)
                view.Parent = null;
            itemViews.Clear();
            if (ItemsSource == null)
                return;
            foreach (var item in ItemsSource)
            {
                var view = CreateItemView(item);
                if (view != null)
                    itemViews.Add(view);
            }
        }

        View CreateItemView(object item)
        {
            var template = ItemTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            if (template == null)
                return null;
            var view = (View)template.CreateContent();
            // The item's context is set before the parent, so the list's own context is never inherited.
            view.BindingContext = item;
            view.Parent = this;
            return view;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            var application = Application.Current;
            if (Parent == null || watchingPages || application == null)
                return;
            watchingPages = true;
            application.PageAppearing += OnPageAppearing;
        }

        void OnPageAppearing(object sender, Page page)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element == page)
                {
                    ((Application)sender).PageAppearing -= OnPageAppearing;
                    Loaded?.Invoke(this, new ListViewLoadedEventArgs());
                    return;
                }
            }
        }
    }
}
