/*
 * Backs the top popup menu, whose three items are built in the constructor. Tapping an item
 * flashes its colour, closes the menu and then acts on its MenuID: "1" runs a data sync, "2" opens
 * the new-category popup and "3" navigates to the new-knowledge page. The knowledge and category
 * collections received from the caller are handed on to those pages and to the refresh message, so
 * changes made there reach the caller's lists.
 */
using Acr.UserDialogs;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    internal class PopupMenuViewModel : BaseViewModel
    {
        private int popupMenuHeight;

        private ObservableCollection<Knowl> _knowls;
        private ObservableCollection<Categ> _categorys;

        private readonly SQliteDatabase dbSqlite = new SQliteDatabase();

        public int PopupMenuHeight
        {
            get => popupMenuHeight;
            set
            {
                if (popupMenuHeight != value)
                {
                    popupMenuHeight = value;
                    OnPropertyChanged("PopupMenuHeight");
                }
            }
        }

        public ICommand ItemTappedMenuCommand { get; set; }
        public ICommand CloseMenuCommand { get; set; }

        /// <summary>
        /// Filled once in the constructor; as a plain List it sends no change notifications if
        /// edited later.
        /// </summary>
        public List<PopupMenuItem> MenuItems { get; set; }

        public PopupMenuViewModel(ObservableCollection<Knowl> knowls, ObservableCollection<Categ> categorys)
        {
            _knowls = knowls;
            _categorys = categorys;

            CreateTopPopupMenu();
            ItemTappedMenuCommand = new Command<PopupMenuItem>(OnItemTappedMenuCommand);
            CloseMenuCommand = new Command(OnCloseMenuCommand);
        }

        private async void OnItemTappedMenuCommand(PopupMenuItem menuItem)
        {
            // The menu is closed before the action runs, so any toast or dialog below appears
            // after the menu has gone.
            menuItem.MenuSelectColor = Color.FromHex("#444444");
            await Task.Delay(150);

            menuItem.MenuSelectColor = Color.FromHex("#4c4c4c");
            await PopupNavigation.Instance.PopAsync(true);

            // These IDs must match the ones in CreateTopPopupMenu; any other ID does nothing.
            if (menuItem.MenuID == "1")
            {
                // Sync needs internet access and Global.SynSwitch not equal to "0", and each
                // failed check shows its own toast.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    UserToast.RgToast("没有连接网络");
                    return;
                }

                if (Global.SynSwitch == "0")
                {
                    UserToast.XFToast("同步功能暂时无法使用");
                    return;
                }

                IProgressDialog loadingDg = null;
                try
                {
                    loadingDg = UserDialogs.Instance.Loading("同步中", maskType: MaskType.Black);

                    // Synchronization and the RefreshData message run on a worker thread, so the
                    // message is sent from that thread. Any exception comes back through the await
                    // and is shown in an alert.
                    await Task.Run(() =>
                    {
                        dbSqlite.DataSynchronization();

                        MessagingCenter.Send(new PopupMenuPage(_knowls, _categorys), Global.RefreshData);
                    });
                }
                catch (Exception ex)
                {
                    await Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");
                }
                finally
                {
                    // Runs on success and on failure, so the loading dialog is always dismissed.
                    loadingDg?.Dispose();
                    loadingDg = null;
                }
            }
            else if (menuItem.MenuID == "2")
            {
                // Access is refused only when the grade is "0" and TypeID is 1; a grade "0" user
                // with TypeID 2 gets through.
                if (Global.CurrentUserGrade == "0" && Global.TypeID == 1)
                {
                    UserToast.XFToast("此功能需管理员权限");
                    return;
                }

                await PopupNavigation.Instance.PushAsync(new PopupCategoryNewPage(_categorys), true);
            }
            else if (menuItem.MenuID == "3")
            {
                if (Global.CurrentUserGrade == "0" && Global.TypeID == 1)
                {
                    UserToast.XFToast("此功能需管理员权限");
                    return;
                }

                // Unlike the category popup, the knowledge page is pushed onto the main page's
                // navigation stack.
                await Application.Current.MainPage.Navigation.PushAsync(new KnowlNewPage(_knowls));
            }
        }

        private async void OnCloseMenuCommand(object obj)
        {
            await PopupNavigation.Instance.PopAsync(true);
        }

        private void CreateTopPopupMenu()
        {
            MenuItems = new List<PopupMenuItem> {
                new PopupMenuItem() { Icon = "syn.png", MenuID = "1", MenuText = "同步" },
                new PopupMenuItem() { Icon = "category.png", MenuID = "2", MenuText = "新增分类" },
                new PopupMenuItem() { Icon = "knowleage.png", MenuID = "3", MenuText = "新增知识" }
            };
        }
    }
}
