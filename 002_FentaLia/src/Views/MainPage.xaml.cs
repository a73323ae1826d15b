using System.Collections.Generic;
using FentaLia.Behaviors;
using FentaLia.Controls;
using FentaLia.Converters;
using FentaLia.Utilitys;
using FentaLia.ViewModels;
using Xamarin.Forms;

namespace FentaLia.Views {
    public partial class MainPage : ContentPage {
        [System.CodeDom.Compiler.GeneratedCode ("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent () {
            var viewModel = new MainViewModel ();
            var eventArgsConverter = new EventArgsToListViewConverter ();
            var visibilityConverter = new VisibilityConverter ();
            var inverseBoolConverter = new Syncfusion.ListView.XForms.Helpers.InverseBoolConverter ();
            var resources = new ResourceDictionary ();

            var searchTap = new TapGestureRecognizer ();
            var searchIcon = new LabelCate ();
            var amountLabel = new Label ();
            var amountFrame = new Frame ();
            var typeTabItemsLayout = new GridItemsLayout (ItemsLayoutOrientation.Vertical);
            var typeTabTemplate = new DataTemplate ();
            var typeTabView = new CollectionView ();
            var typeTabLayout = new StackLayout ();
            var reorderTap = new TapGestureRecognizer ();
            var reorderIcon = new LabelCate ();
            var menuTap = new TapGestureRecognizer ();
            var menuIcon = new LabelCate ();
            var titleLayout = new StackLayout ();

            var noCategoryLabel = new Label ();
            var noCategoryLine = new BoxView ();
            var noCategoryLayout = new StackLayout ();
            var categoryTemplate = new DataTemplate ();
            var categoryFlex = new FlexLayout ();
            var categoryScroll = new ScrollView ();
            var categoryLine = new BoxView ();
            var categoryLayout = new StackLayout ();

            var emptyLabel = new Label ();
            var emptyGrid = new Grid ();
            var loadedBehavior = new EventToCommandBehavior ();
            var dragDropController = new Syncfusion.ListView.XForms.DragDropController ();
            var rightSwipeTemplate = new DataTemplate ();
            var itemTemplate = new DataTemplate ();
            var loadMoreTemplate = new DataTemplate ();
            var knowlListView = new Syncfusion.ListView.XForms.SfListView ();
            var listLayout = new StackLayout ();
            var contentLayout = new StackLayout ();

            var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope (this) ?? new Xamarin.Forms.Internals.NameScope ();
            Xamarin.Forms.Internals.NameScope.SetNameScope (this, nameScope);
            nameScope.RegisterName ("collViewTab", typeTabView);
            if (typeTabView.StyleId == null)
                typeTabView.StyleId = "collViewTab";
            nameScope.RegisterName ("secondLayout", categoryLayout);
            if (categoryLayout.StyleId == null)
                categoryLayout.StyleId = "secondLayout";
            nameScope.RegisterName ("flCategory", categoryFlex);
            if (categoryFlex.StyleId == null)
                categoryFlex.StyleId = "flCategory";
            nameScope.RegisterName ("sfLvKnowl", knowlListView);
            if (knowlListView.StyleId == null)
                knowlListView.StyleId = "sfLvKnowl";
            nameScope.RegisterName ("RightSwipeTemplate", rightSwipeTemplate);
            collViewTab = typeTabView;
            secondLayout = categoryLayout;
            flCategory = categoryFlex;
            sfLvKnowl = knowlListView;
            RightSwipeTemplate = rightSwipeTemplate;

            Resources = resources;
            resources.Add ("EventArgs", eventArgsConverter);
            resources.Add ("visibilityConverter", visibilityConverter);
            resources.Add ("inverseBoolConverter", inverseBoolConverter);
            SetValue (BindingContextProperty, viewModel);

            titleLayout.Orientation = StackOrientation.Horizontal;

            searchIcon.FontAttributes = FontAttributes.Bold;
            searchIcon.FontFamily = Fonts.IconFont;
            searchIcon.FontSize = 23;
            searchIcon.HeightRequest = 32;
            searchIcon.HorizontalOptions = LayoutOptions.Start;
            searchIcon.SetBinding (IsEnabledProperty, "IsSearchEnable");
            searchIcon.Text = IconFonts.SearchIcon;
            searchIcon.TextColor = (Color)Application.Current.Resources["TopIconColor"];
            searchIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
            searchIcon.WidthRequest = 32;
            searchIcon.Margin = PlatformValue (new Thickness (15, 10, 0, 0), new Thickness (5, 10, 0, 0));
            searchTap.SetBinding (TapGestureRecognizer.CommandProperty, "LeftTopSearchCommand");
            searchTap.NumberOfTapsRequired = 1;
            searchIcon.GestureRecognizers.Add (searchTap);
            titleLayout.Children.Add (searchIcon);

            amountFrame.Padding = new Thickness (0);
            amountFrame.BackgroundColor = Color.Transparent;
            amountFrame.CornerRadius = 5;
            amountFrame.HasShadow = false;
            amountFrame.HorizontalOptions = LayoutOptions.StartAndExpand;
            amountFrame.VerticalOptions = LayoutOptions.CenterAndExpand;
            amountFrame.Margin = PlatformValue (new Thickness (0, 0, 0, 0), new Thickness (0, 0, 0, 0));
            amountFrame.WidthRequest = PlatformValue (40d, 45d);
            amountFrame.HeightRequest = PlatformValue (20d, 22d);
            amountLabel.FontSize = (double)Application.Current.Resources["MainFontSize"];
            amountLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            amountLabel.SetBinding (Label.TextProperty, "Knowls.Count");
            amountLabel.TextColor = (Color)Application.Current.Resources["TopAmountColor"];
            amountLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            amountFrame.Content = amountLabel;
            titleLayout.Children.Add (amountFrame);

            typeTabLayout.SetBinding (MarginProperty, "CvTypeTabMargin");
            typeTabLayout.SetBinding (IsEnabledProperty, "IsTypeEnable");
            typeTabView.HorizontalOptions = LayoutOptions.StartAndExpand;
            typeTabView.SetBinding (ItemsView.ItemsSourceProperty, "TypeItems");
            typeTabView.SelectionMode = Xamarin.Forms.SelectionMode.Single;
            typeTabView.VerticalOptions = LayoutOptions.CenterAndExpand;
            typeTabView.WidthRequest = PlatformValue (150d, 130d);
            typeTabItemsLayout.HorizontalItemSpacing = 0;
            typeTabItemsLayout.Span = 2;
            typeTabItemsLayout.VerticalItemSpacing = 0;
            typeTabView.ItemsLayout = typeTabItemsLayout;
            var typeTabLoader = new TypeTabTemplateLoader {
                parentValues = new object[] { typeTabTemplate, typeTabView, typeTabLayout, titleLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)typeTabTemplate).LoadTemplate = typeTabLoader.LoadDataTemplate;
            typeTabView.ItemTemplate = typeTabTemplate;
            typeTabLayout.Children.Add (typeTabView);
            titleLayout.Children.Add (typeTabLayout);

            reorderIcon.FontAttributes = FontAttributes.Bold;
            reorderIcon.FontFamily = Fonts.IconFont;
            reorderIcon.FontSize = 25;
            reorderIcon.HeightRequest = 32;
            reorderIcon.HorizontalOptions = LayoutOptions.EndAndExpand;
            reorderIcon.SetBinding (IsVisibleProperty, "IsVisibleReorder");
            reorderIcon.Text = IconFonts.ReorderIcon;
            reorderIcon.SetBinding (Label.TextColorProperty, "ReorderTextColor");
            reorderIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
            reorderIcon.WidthRequest = 32;
            reorderIcon.Margin = PlatformValue (new Thickness (0, 8, 5, 0), new Thickness (0, 8, 5, 0));
            reorderTap.SetBinding (TapGestureRecognizer.CommandProperty, "RightTopReorderCommand");
            reorderTap.NumberOfTapsRequired = 1;
            reorderIcon.GestureRecognizers.Add (reorderTap);
            titleLayout.Children.Add (reorderIcon);

            menuIcon.FontAttributes = FontAttributes.Bold;
            menuIcon.FontFamily = Fonts.IconFont;
            menuIcon.FontSize = 23;
            menuIcon.HeightRequest = 32;
            menuIcon.HorizontalOptions = LayoutOptions.EndAndExpand;
            menuIcon.SetBinding (IsEnabledProperty, "IsMenuEnable");
            menuIcon.Text = IconFonts.MenuIcon;
            menuIcon.TextColor = (Color)Application.Current.Resources["TopIconColor"];
            menuIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
            menuIcon.WidthRequest = 32;
            menuIcon.Margin = PlatformValue (new Thickness (0, 10, 6, 0), new Thickness (0, 10, 11, 0));
            menuTap.SetBinding (TapGestureRecognizer.CommandProperty, "RightTopMenuCommand");
            menuTap.NumberOfTapsRequired = 1;
            menuIcon.GestureRecognizers.Add (menuTap);
            titleLayout.Children.Add (menuIcon);

            Shell.SetTitleView (this, titleLayout);

            contentLayout.Orientation = StackOrientation.Vertical;

            noCategoryLayout.BackgroundColor = (Color)Application.Current.Resources["CategoryBackgroundColor"];
            noCategoryLayout.SetBinding (IsVisibleProperty, "IsCategoryNoData");
            noCategoryLabel.Margin = new Thickness (0, 13, 0, 8);
            noCategoryLabel.HorizontalOptions = LayoutOptions.Center;
            noCategoryLabel.Text = "没有找到分类!";
            noCategoryLayout.Children.Add (noCategoryLabel);
            noCategoryLine.BackgroundColor = new Color (0.9137254953384399, 0.9137254953384399, 0.9058823585510254, 1);
            noCategoryLine.HeightRequest = 1;
            noCategoryLayout.Children.Add (noCategoryLine);
            contentLayout.Children.Add (noCategoryLayout);

            categoryLayout.BackgroundColor = (Color)Application.Current.Resources["CategoryBackgroundColor"];
            categoryLayout.SetBinding (IsEnabledProperty, "IsCategoryEnable");
            categoryLayout.SetBinding (IsVisibleProperty, "IsCategoryData");
            categoryScroll.MinimumHeightRequest = 106;
            categoryScroll.Orientation = ScrollOrientation.Vertical;
            categoryFlex.Margin = new Thickness (10, 12, 0, 0);
            categoryFlex.SetBinding (BindableLayout.ItemsSourceProperty, "Categorys");
            categoryFlex.Wrap = FlexWrap.Wrap;
            var categoryLoader = new CategoryTemplateLoader {
                parentValues = new object[] { categoryTemplate, categoryFlex, categoryScroll, categoryLayout, contentLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)categoryTemplate).LoadTemplate = categoryLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate (categoryFlex, categoryTemplate);
            categoryScroll.Content = categoryFlex;
            categoryLayout.Children.Add (categoryScroll);
            categoryLine.BackgroundColor = new Color (0.9137254953384399, 0.9137254953384399, 0.9058823585510254, 1);
            categoryLine.HeightRequest = 1;
            categoryLayout.Children.Add (categoryLine);
            contentLayout.Children.Add (categoryLayout);

            emptyGrid.SetBinding (IsVisibleProperty, "IsEmptyVisible");
            emptyLabel.FontSize = (double)Application.Current.Resources["MainFontSize"];
            emptyLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            emptyLabel.HorizontalTextAlignment = TextAlignment.Center;
            emptyLabel.Text = "没有找到数据!";
            emptyLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            emptyLabel.VerticalTextAlignment = TextAlignment.Center;
            emptyGrid.Children.Add (emptyLabel);
            listLayout.Children.Add (emptyGrid);

            knowlListView.SetBinding (Syncfusion.ListView.XForms.SfListView.AllowSwipingProperty, "IsAllowSwiping");
            knowlListView.AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight;
            knowlListView.DragStartMode = Syncfusion.ListView.XForms.DragStartMode.OnHold;
            knowlListView.SetBinding (Syncfusion.ListView.XForms.SfListView.IsBusyProperty, "IsBusy");
            knowlListView.SetBinding (IsVisibleProperty, new Binding ("IsEmptyVisible", converter: visibilityConverter));
            knowlListView.SetBinding (Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "Knowls");
            knowlListView.SetBinding (Syncfusion.ListView.XForms.SfListView.LoadMoreCommandProperty, "LoadMoreKnowlsCommand");
            knowlListView.LoadMoreOption = Syncfusion.ListView.XForms.LoadMoreOption.AutoOnScroll;
            knowlListView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
            knowlListView.SwipeOffset = 240;
            knowlListView.SwipeThreshold = 80;

            loadedBehavior.SetBinding (EventToCommandBehavior.CommandProperty, "SfLoadedCommand");
            loadedBehavior.Converter = eventArgsConverter;
            loadedBehavior.SetValue (EventToCommandBehavior.EventNameProperty, "Loaded");
            knowlListView.Behaviors.Add (loadedBehavior);

            dragDropController.UpdateSource = true;
            knowlListView.DragDropController = dragDropController;

            var rightSwipeLoader = new RightSwipeTemplateLoader {
                parentValues = new object[] { rightSwipeTemplate, knowlListView, listLayout, contentLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)rightSwipeTemplate).LoadTemplate = rightSwipeLoader.LoadDataTemplate;
            knowlListView.RightSwipeTemplate = rightSwipeTemplate;

            var itemLoader = new KnowlTemplateLoader {
                parentValues = new object[] { itemTemplate, knowlListView, listLayout, contentLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)itemTemplate).LoadTemplate = itemLoader.LoadDataTemplate;
            knowlListView.ItemTemplate = itemTemplate;

            var loadMoreLoader = new LoadMoreTemplateLoader {
                parentValues = new object[] { loadMoreTemplate, knowlListView, listLayout, contentLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)loadMoreTemplate).LoadTemplate = loadMoreLoader.LoadDataTemplate;
            knowlListView.LoadMoreTemplate = loadMoreTemplate;

            listLayout.Children.Add (knowlListView);
            contentLayout.Children.Add (listLayout);
            Content = contentLayout;
        }

        private static T PlatformValue<T> (T iOS, T android) {
            var onPlatform = new OnPlatform<T> ();
            onPlatform.Platforms.Add (new On { Platform = new List<string> { "iOS" }, Value = iOS });
            onPlatform.Platforms.Add (new On { Platform = new List<string> { "Android" }, Value = android });
            return onPlatform;
        }
    }
}
