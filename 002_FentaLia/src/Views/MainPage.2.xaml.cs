using System.Collections.Generic;
using Xamarin.Forms;

namespace FentaLia.Views
{
    public partial class MainPage : ContentPage
    {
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
                // is the category.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.LoadTypeKnowlCommand", source: collViewTab));
                // "." passes the tapped category item itself as the command parameter.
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
    }
}
