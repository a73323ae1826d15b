using System.Collections.Generic;
using FentaLia.Behaviors;
using FentaLia.Controls;
using FentaLia.Converters;
using FentaLia.Effects;
using FentaLia.Utilitys;
using FentaLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage {
        private CollectionView collViewTab;
        private StackLayout secondLayout;
        private FlexLayout flCategory;
        private Syncfusion.ListView.XForms.SfListView sfLvKnowl;
        private DataTemplate RightSwipeTemplate;

        /// <summary>
        /// Code-behind only builds the page; row commands bind through the list view's
        /// BindingContext.
        /// </summary>
        public MainPage() {
            // Must run first so sfLvKnowl and its templates exist before any use.
            InitializeComponent();
        }

        [System.CodeDom.Compiler.GeneratedCode ("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent () {
            var viewModel = new MainViewModel ();
            var eventArgsConverter = new EventArgsToListViewConverter ();
            var visibilityConverter = new FentaLia.Converters.VisibilityConverter ();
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
            var loadMoreTemplate = new DataTemplate ();
            var knowlListView = new KnowlListView ();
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

            typeTabLayout.SetBinding (View.MarginProperty, "CvTypeTabMargin");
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
            // Loaded 事件把列表本身作为命令参数交给 SfLoadedCommand
            loadedBehavior.SetValue (EventToCommandBehavior.CommandParameterProperty, knowlListView);
            knowlListView.Behaviors.Add (loadedBehavior);

            dragDropController.UpdateSource = true;
            knowlListView.DragDropController = dragDropController;

            var rightSwipeLoader = new RightSwipeTemplateLoader {
                parentValues = new object[] { rightSwipeTemplate, knowlListView, listLayout, contentLayout, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)rightSwipeTemplate).LoadTemplate = rightSwipeLoader.LoadDataTemplate;
            knowlListView.RightSwipeTemplate = rightSwipeTemplate;

            // 条目模板由 KnowlListView.xaml 提供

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

        private DataTemplate CreateTabItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Style = (Style)GetStaticResource("itemMainTopSLStyle")
                };

                var tapGesture = new TapGestureRecognizer();
                // The binding source is collViewTab, so the command comes from the tab list's
                // BindingContext (the page's view model), not from the item, whose BindingContext
                // is the type item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.LoadTypeKnowlCommand", source: collViewTab));
                // "." passes the tapped type item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGesture.NumberOfTapsRequired = 1;
                itemLayout.GestureRecognizers.Add(tapGesture);

                var nameLabel = new Label
                {
                    FontSize = 17,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.TextColor = (Color)GetStaticResource("CharColor");
                nameLabel.Margin = PlatformThickness(new Thickness(0, 10, 0, 0), new Thickness(0, 15, 0, 0));
                itemLayout.Children.Add(nameLabel);

                var selectBorder = new BoxView
                {
                    HeightRequest = 2,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // The underline colour comes from the item's TypeSelectBorder, so the item decides
                // how a selected tab looks.
                selectBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding("TypeSelectBorder"));
                selectBorder.Margin = PlatformThickness(new Thickness(10, 3, 10, 0), new Thickness(10, 10, 10, 0));
                itemLayout.Children.Add(selectBorder);

                return itemLayout;
            });
        }

        private object GetStaticResource(string key)
        {
            object value;
            // Page resources are checked before application resources, so a page key overrides an
            // application key of the same name.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // A missing key fails here when the template builds an item, not when the page is
            // constructed.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        private static Thickness PlatformThickness(Thickness ios, Thickness android)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return ios;
                case Device.Android:
                    return android;
                default:
                    // On any platform other than iOS or Android the margin is zero on all sides.
                    return default(Thickness);
            }
        }

        private DataTemplate CreateCategoryTemplate()
        {
            // The factory runs once for each button the list creates, so every button gets its own
            // behaviour instance.
            return new DataTemplate(() =>
            {
                var button = new ButtonCate
                {
                    Margin = new Thickness(0, 0, 6, 6),
                    Padding = new Thickness(5, 0, 5, 0),
                    CornerRadius = 5,
                    HeightRequest = 26,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    TextColor = Color.FromHex("#F7FDF9")
                };
                button.SetBinding(VisualElement.BackgroundColorProperty, "CategoryBackgroundColor");
                // The command is read from flCategory's BindingContext, the page's view model,
                // because the button's own BindingContext is the category item.
                button.SetBinding(Button.CommandProperty, new Binding("BindingContext.ClickedCategoryCommand", source: flCategory));
                // The parameter binds to the whole category item, so the command gets the category
                // that was tapped.
                button.SetBinding(Button.CommandParameterProperty, new Binding("."));
                button.SetBinding(Button.TextProperty, "Name");

                var longClickBehavior = new EventToCommandBehavior();
                longClickBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.LongClickedCategoryCommand", source: flCategory));
                longClickBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("."));
                // The behaviour subscribes to the button's event named "LongClicked" and passes
                // the same category item as the tap does.
                longClickBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "LongClicked");
                button.Behaviors.Add(longClickBehavior);
                // 长按由 LongPressedEffect 在平台上检测,其命令引发按钮的 LongClicked 事件
                button.Effects.Add(new LongPressedEffect());
                LongPressedEffect.SetCommand(button, new Command(button.OnLongClicked));

                return button;
            });
        }

        /// <summary>
        /// Builds the three-column swipe panel for one entry of sfLvKnowl; each call returns a new
        /// tree, so it can serve as a per-item template.
        /// </summary>
        private Xamarin.Forms.Grid BuildKnowlSwipeTemplate()
        {
            // ColumnSpacing 0 keeps the coloured backgrounds touching with no gap between buttons.
            Xamarin.Forms.Grid grid = new Xamarin.Forms.Grid
            {
                ColumnSpacing = 0
            };
            // All three columns are 1 star, so each button takes a third of the swipe width
            // whatever the panel size.
            grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition
            {
                Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star)
            });
            grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition
            {
                Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star)
            });
            grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition
            {
                Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star)
            });

            // The outer cell fills its column and carries the tap, so the whole coloured area
            // responds, not only the caption.
            Xamarin.Forms.Grid moveCell = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.2980392277240753, 0.2980392277240753, 0.2980392277240753, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(moveCell, 0);
            Xamarin.Forms.TapGestureRecognizer moveTap = new Xamarin.Forms.TapGestureRecognizer();
            // The command is looked up on the list view's BindingContext, not on the item, because
            // the swiped entry's own context holds only item data; binding it without the source
            // would find no command.
            moveTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.MoveToSwitchCommand", source: sfLvKnowl));
            // "." passes the swiped entry itself as the parameter, so the page-level command knows
            // which item to act on.
            moveTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            moveTap.NumberOfTapsRequired = 1;
            moveCell.GestureRecognizers.Add(moveTap);
            // This inner grid centres the caption within the filled cell without shrinking the
            // tappable area.
            Xamarin.Forms.Grid moveCaption = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label moveLabel = new Xamarin.Forms.Label
            {
                BackgroundColor = Xamarin.Forms.Color.Transparent
            };
            Xamarin.Forms.Grid.SetRow(moveLabel, 0);
            // A dynamic resource lets the font size follow later changes to "MainFontSize" in the
            // resources.
            moveLabel.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            moveLabel.HeightRequest = 50;
            moveLabel.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            // The caption text comes from the entry's MoveToSwitchText, so it can differ per item.
            moveLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("MoveToSwitchText"));
            moveLabel.TextColor = Xamarin.Forms.Color.White;
            moveLabel.VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            // This label asks for 40 wide, narrower than the 50 of the other two captions.
            moveLabel.WidthRequest = 40;
            moveCaption.Children.Add(moveLabel);
            moveCell.Children.Add(moveCaption);
            // Children are added in column order, though placement comes from SetColumn, not from
            // insertion order.
            grid.Children.Add(moveCell);

            Xamarin.Forms.Grid editCell = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.9490196108818054, 0.6117647290229797, 0.27843138575553894, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(editCell, 1);
            Xamarin.Forms.TapGestureRecognizer editTap = new Xamarin.Forms.TapGestureRecognizer();
            // Same pattern as the first button: the command comes from the list view's context and
            // the entry is the parameter.
            editTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.EditKnowlCommand", source: sfLvKnowl));
            editTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            editTap.NumberOfTapsRequired = 1;
            editCell.GestureRecognizers.Add(editTap);
            Xamarin.Forms.Grid editCaption = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label editLabel = new Xamarin.Forms.Label
            {
                Text = "编辑",
                TextColor = Xamarin.Forms.Color.White,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 50,
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                HeightRequest = 50,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center
            };
            Xamarin.Forms.Grid.SetRow(editLabel, 0);
            editLabel.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            editCaption.Children.Add(editLabel);
            editCell.Children.Add(editCaption);
            grid.Children.Add(editCell);

            Xamarin.Forms.Grid deleteCell = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.9725490212440491, 0.3490196168422699, 0.33725491166114807, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(deleteCell, 2);
            Xamarin.Forms.TapGestureRecognizer deleteTap = new Xamarin.Forms.TapGestureRecognizer();
            // Delete follows the same binding pattern, sending the swiped entry to
            // DeleteKnowlCommand.
            deleteTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.DeleteKnowlCommand", source: sfLvKnowl));
            deleteTap.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            deleteTap.NumberOfTapsRequired = 1;
            deleteCell.GestureRecognizers.Add(deleteTap);
            Xamarin.Forms.Grid deleteCaption = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label deleteLabel = new Xamarin.Forms.Label
            {
                Text = "删除",
                TextColor = Xamarin.Forms.Color.White,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 50,
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                HeightRequest = 50,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center
            };
            Xamarin.Forms.Grid.SetRow(deleteLabel, 0);
            deleteLabel.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            deleteCaption.Children.Add(deleteLabel);
            deleteCell.Children.Add(deleteCaption);
            grid.Children.Add(deleteCell);
            return grid;
        }

        // 模板加载器:由上面的 Create…/Build… 方法生成各模板的内容
        private abstract class TemplateLoader {
            internal object[] parentValues;
            internal MainPage root;
            internal abstract object LoadDataTemplate ();
        }

        private class TypeTabTemplateLoader : TemplateLoader {
            internal override object LoadDataTemplate () => root.CreateTabItemTemplate ().CreateContent ();
        }

        private class CategoryTemplateLoader : TemplateLoader {
            internal override object LoadDataTemplate () => root.CreateCategoryTemplate ().CreateContent ();
        }

        private class RightSwipeTemplateLoader : TemplateLoader {
            internal override object LoadDataTemplate () => root.BuildKnowlSwipeTemplate ();
        }

        // 加载更多时显示忙碌指示器
        private class LoadMoreTemplateLoader : TemplateLoader {
            internal override object LoadDataTemplate () {
                var indicator = new ActivityIndicator ();
                indicator.SetBinding (ActivityIndicator.IsRunningProperty, new Binding ("IsBusy", source: root.sfLvKnowl));
                return indicator;
            }
        }
    }
}
