using FentaLia.Behaviors;
using FentaLia.Controls;
using FentaLia.Events;
using FentaLia.Helpers;
using FentaLia.Interfaces;
using FentaLia.Provider;
using FentaLia.Utilitys;
using FentaLia.ViewModels;
using Syncfusion.ListView.XForms;
using Syncfusion.ListView.XForms.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        
        public MainPage()
        {
            InitializeComponent();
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

                return button;
            });
        }
    }
}
