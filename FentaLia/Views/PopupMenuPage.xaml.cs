/*
 * Shows a popup menu bound to a view model built from the passed knowls and categorys collections.
 * When the appearing animation starts, the close image is rotated and raised above its siblings.
 * Tapping the background closes every open popup, not just this one.
 */
using FentaLia.ViewModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FentaLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupMenuPage : PopupPage
    {
        public PopupMenuPage(ObservableCollection<Models.Knowl> knowls, ObservableCollection<Models.Categ> categorys)
        {
            InitializeComponent();
            BindingContext = new PopupMenuViewModel(knowls, categorys);
        }
        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();
            CloseImage.Rotation = 45;
            // Raising moves the image to the top of the layout's drawing order, so later children
            // can't cover it.
            MainLayout.RaiseChild(CloseImage);
        }

        protected override bool OnBackgroundClicked()
        {
            CloseAllPopup();
            // Returning false tells the popup library not to do its own close, because
            // CloseAllPopup already removes every popup.
            return false;
        }
        private async void CloseAllPopup()
        {
            await PopupNavigation.Instance.PopAllAsync();
        }
    }
}
