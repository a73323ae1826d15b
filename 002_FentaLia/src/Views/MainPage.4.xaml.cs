namespace FentaLia.Views
{
    public partial class MainPage : Xamarin.Forms.ContentPage
    {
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
            Xamarin.Forms.Grid grid1 = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.2980392277240753, 0.2980392277240753, 0.2980392277240753, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(grid1, 0);
            Xamarin.Forms.TapGestureRecognizer tapgesturerecognizer = new Xamarin.Forms.TapGestureRecognizer();
            // The command is looked up on the list view's BindingContext, not on the item, because
            // the swiped entry's own context holds only item data; binding it without the source
            // would find no command.
            tapgesturerecognizer.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.MoveToSwitchCommand", source: sfLvKnowl));
            // "." passes the swiped entry itself as the parameter, so the page-level command knows
            // which item to act on.
            tapgesturerecognizer.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            tapgesturerecognizer.NumberOfTapsRequired = 1;
            grid1.GestureRecognizers.Add(tapgesturerecognizer);
            // This inner grid centres the caption within the filled cell without shrinking the
            // tappable area.
            Xamarin.Forms.Grid grid2 = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label label = new Xamarin.Forms.Label
            {
                BackgroundColor = Xamarin.Forms.Color.Transparent
            };
            Xamarin.Forms.Grid.SetRow(label, 0);
            // A dynamic resource lets the font size follow later changes to "MainFontSize" in the
            // resources.
            label.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            label.HeightRequest = 50;
            label.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            // The caption text comes from the entry's MoveToSwitchText, so it can differ per item.
            label.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("MoveToSwitchText"));
            label.TextColor = Xamarin.Forms.Color.White;
            label.VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            // This label asks for 40 wide, narrower than the 50 of the other two captions.
            label.WidthRequest = 40;
            grid2.Children.Add(label);
            grid1.Children.Add(grid2);
            // Children are added in column order, though placement comes from SetColumn, not from
            // insertion order.
            grid.Children.Add(grid1);

            Xamarin.Forms.Grid grid3 = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.9490196108818054, 0.6117647290229797, 0.27843138575553894, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(grid3, 1);
            Xamarin.Forms.TapGestureRecognizer tapgesturerecognizer1 = new Xamarin.Forms.TapGestureRecognizer();
            // Same pattern as the first button: the command comes from the list view's context and
            // the entry is the parameter.
            tapgesturerecognizer1.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.EditKnowlCommand", source: sfLvKnowl));
            tapgesturerecognizer1.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            tapgesturerecognizer1.NumberOfTapsRequired = 1;
            grid3.GestureRecognizers.Add(tapgesturerecognizer1);
            Xamarin.Forms.Grid grid4 = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label label1 = new Xamarin.Forms.Label
            {
                Text = "编辑",
                TextColor = Xamarin.Forms.Color.White,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 50,
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                HeightRequest = 50,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center
            };
            Xamarin.Forms.Grid.SetRow(label1, 0);
            label1.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            grid4.Children.Add(label1);
            grid3.Children.Add(grid4);
            grid.Children.Add(grid3);

            Xamarin.Forms.Grid grid5 = new Xamarin.Forms.Grid
            {
                BackgroundColor = new Xamarin.Forms.Color(0.9725490212440491, 0.3490196168422699, 0.33725491166114807, 1),
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Fill
            };
            Xamarin.Forms.Grid.SetColumn(grid5, 2);
            Xamarin.Forms.TapGestureRecognizer tapgesturerecognizer2 = new Xamarin.Forms.TapGestureRecognizer();
            // Delete follows the same binding pattern, sending the swiped entry to
            // DeleteKnowlCommand.
            tapgesturerecognizer2.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.DeleteKnowlCommand", source: sfLvKnowl));
            tapgesturerecognizer2.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));
            tapgesturerecognizer2.NumberOfTapsRequired = 1;
            grid5.GestureRecognizers.Add(tapgesturerecognizer2);
            Xamarin.Forms.Grid grid6 = new Xamarin.Forms.Grid
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center
            };
            Xamarin.Forms.Label label2 = new Xamarin.Forms.Label
            {
                Text = "删除",
                TextColor = Xamarin.Forms.Color.White,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 50,
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                HeightRequest = 50,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center
            };
            Xamarin.Forms.Grid.SetRow(label2, 0);
            label2.SetDynamicResource(Xamarin.Forms.Label.FontSizeProperty, "MainFontSize");
            grid6.Children.Add(label2);
            grid5.Children.Add(grid6);
            grid.Children.Add(grid5);
            return grid;
        }
    }
}
