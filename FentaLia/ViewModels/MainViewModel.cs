/*
 * Runs the main screen: a public/private type tab, a strip of categories for the active type, and
 * a paged list of knowledge rows read from the local SQLite store. The constructor builds the two
 * tabs and selects the one for Global.TypeID. It then loads that type's categories and first page
 * of rows, subscribes to MessagingCenter notices sent by other pages, wires the commands, and
 * starts a timer that polls the server for the session guid. Each type keeps its own selected
 * category in its own field. The load, count, reorder and paging paths pick one of those fields by
 * Global.TypeID, so the selection on one tab survives a switch to the other. Full loads replace
 * Knowls with a new collection, while paging, move and delete change the current collection in
 * place.
 */
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Views;
using Command = Xamarin.Forms.Command;

namespace FentaLia.ViewModels
{
    /// <summary>
    /// View model for the main page: a public/private type tab, a category strip for the active
    /// type, and a paged knowledge list backed by SQLite, with commands for reorder, move, copy,
    /// share, edit and delete.
    /// </summary>
    class MainViewModel : BaseViewModel
    {
        /// <summary>
        /// This flag and IsCategoryData are set as a pair of opposites by LoadDataCollection and
        /// the category message handlers, so the view can show either the category strip or its
        /// empty state.
        /// </summary>
        bool isCategoryNoData;
        public bool IsCategoryNoData
        {
            get { return isCategoryNoData; }
            set
            {
                if (isCategoryNoData != value)
                {
                    isCategoryNoData = value;
                    OnPropertyChanged(nameof(IsCategoryNoData));
                }
            }
        }

        /// <summary>
        /// Starts true so the category strip is shown before the first query; LoadDataCollection
        /// sets it from the real category count straight after.
        /// </summary>
        bool isCategoryData = true;
        public bool IsCategoryData
        {
            get { return isCategoryData; }
            set
            {
                if (isCategoryData != value)
                {
                    isCategoryData = value;
                    OnPropertyChanged(nameof(IsCategoryData));
                }
            }
        }

        /// <summary>
        /// Only the right edge changes: the constructor and the UpdateReorder handler widen it when
        /// the reorder button is hidden and narrow it when the button is shown.
        /// </summary>
        Thickness cvTypeTabMargin;
        public Thickness CvTypeTabMargin
        {
            get { return cvTypeTabMargin; }
            set
            {
                if (cvTypeTabMargin != value)
                {
                    cvTypeTabMargin = value;
                    OnPropertyChanged(nameof(CvTypeTabMargin));
                }
            }
        }

        Thickness cvTypeIOSMargin;
        public Thickness CvTypeIOSMargin
        {
            get { return cvTypeIOSMargin; }
            set
            {
                if (cvTypeIOSMargin != value)
                {
                    cvTypeIOSMargin = value;
                    OnPropertyChanged(nameof(CvTypeIOSMargin));
                }
            }
        }

        Thickness cvTypeAndroidMargin;
        public Thickness CvTypeAndroidMargin
        {
            get { return cvTypeAndroidMargin; }
            set
            {
                if (cvTypeAndroidMargin != value)
                {
                    cvTypeAndroidMargin = value;
                    OnPropertyChanged(nameof(CvTypeAndroidMargin));
                }
            }
        }

        /// <summary>
        /// The constructor and the UpdateReorder handler overwrite this initial value according to
        /// whether the sort is 4.
        /// </summary>
        bool isVisibleReorder = true;
        public bool IsVisibleReorder
        {
            get { return isVisibleReorder; }
            set
            {
                if (isVisibleReorder != value)
                {
                    isVisibleReorder = value;
                    OnPropertyChanged(nameof(IsVisibleReorder));
                }
            }
        }

        /// <summary>
        /// This color also serves as the reorder-mode state. RightTopReorderCommand compares it
        /// against the same hex value to decide whether to enter or to save, so a change to either
        /// value has to be made in both places.
        /// </summary>
        Color reorderTextColor = Color.FromHex("#dbdbdb");
        public Color ReorderTextColor
        {
            get { return reorderTextColor; }
            set
            {
                if (reorderTextColor != value)
                {
                    reorderTextColor = value;
                    OnPropertyChanged(nameof(ReorderTextColor));
                }
            }
        }

        /// <summary>
        /// This flag, IsTypeEnable, IsMenuEnable, IsCategoryEnable and IsAllowSwiping are all
        /// cleared on entering reorder mode and set back to true when the order is saved.
        /// </summary>
        bool isSearchEnable = true;
        public bool IsSearchEnable
        {
            get { return isSearchEnable; }
            set
            {
                if (isSearchEnable != value)
                {
                    isSearchEnable = value;
                    OnPropertyChanged(nameof(IsSearchEnable));
                }
            }
        }

        bool isTypeEnable = true;
        public bool IsTypeEnable
        {
            get { return isTypeEnable; }
            set
            {
                if (isTypeEnable != value)
                {
                    isTypeEnable = value;
                    OnPropertyChanged(nameof(IsTypeEnable));
                }
            }
        }

        bool isMenuEnable = true;
        public bool IsMenuEnable
        {
            get { return isMenuEnable; }
            set
            {
                if (isMenuEnable != value)
                {
                    isMenuEnable = value;
                    OnPropertyChanged(nameof(IsMenuEnable));
                }
            }
        }

        /// <summary>
        /// Also driven by user grade: LoadTypeKnowlCommand and the constructor turn it off on the
        /// public tab for grade "0" users.
        /// </summary>
        bool isAllowSwiping = true;
        public bool IsAllowSwiping
        {
            get { return isAllowSwiping; }
            set
            {
                if (isAllowSwiping != value)
                {
                    isAllowSwiping = value;
                    OnPropertyChanged(nameof(IsAllowSwiping));
                }
            }
        }

        bool isCategoryEnable = true;
        public bool IsCategoryEnable
        {
            get { return isCategoryEnable; }
            set
            {
                if (isCategoryEnable != value)
                {
                    isCategoryEnable = value;
                    OnPropertyChanged(nameof(IsCategoryEnable));
                }
            }
        }

        /// <summary>
        /// Every full load and every move or delete sets this from Knowls.Count. The KnowlNewPage
        /// message only clears it, because a new entry makes the list non-empty.
        /// </summary>
        bool isEmptyVisible = true;
        public bool IsEmptyVisible
        {
            get { return isEmptyVisible; }
            set
            {
                if (isEmptyVisible != value)
                {
                    isEmptyVisible = value;
                    OnPropertyChanged(nameof(IsEmptyVisible));
                }
            }
        }

        int isIndicatorWidth;
        public int IsIndicatorWidth
        {
            get { return isIndicatorWidth; }
            set
            {
                if (isIndicatorWidth != value)
                {
                    isIndicatorWidth = value;
                    OnPropertyChanged(nameof(IsIndicatorWidth));
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises the change notice on every assignment,
        /// even when the value is the same.
        /// </summary>
        bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Replaced as a whole by LoadDataCollection; because the setter is private, only this
        /// class can swap the instance. The same instance is handed to PopupMenuPage and
        /// CateLongMenu.
        /// </summary>
        ObservableCollection<Categ> categorys;
        public ObservableCollection<Categ> Categorys
        {
            get { return categorys; }
            private set
            {
                if (categorys != value)
                {
                    categorys = value;
                    OnPropertyChanged(nameof(Categorys));
                }
            }
        }

        /// <summary>
        /// Full loads assign a new instance here, and the setter's notice makes the bound list
        /// rebind. Paging, move and delete change the current instance in place instead.
        /// </summary>
        ObservableCollection<Knowl> knowls;
        public ObservableCollection<Knowl> Knowls
        {
            get { return knowls; }
            private set
            {
                if (knowls != value)
                {
                    knowls = value;
                    OnPropertyChanged(nameof(Knowls));
                }
            }
        }

        /// <summary>
        /// Filled once by CreateTabCollections with IDs 1 and 2 in that order. Code elsewhere
        /// relies on the index being ID minus one.
        /// </summary>
        public IList<TypeItem> TypeItems { get; set; }

        public ICommand LoadTypeKnowlCommand { get; set; }
        public ICommand LeftTopSearchCommand { get; set; }
        public ICommand RightTopReorderCommand { get; set; }
        public ICommand RightTopMenuCommand { get; set; }
        public ICommand CollViewTabSelectionChanged { get; set; }
        public ICommand ClickedCategoryCommand { get; set; }
        public ICommand LongClickedCategoryCommand { get; set; }
        public ICommand SfLoadedCommand { get; set; }
        public ICommand DeleteKnowlCommand { get; set; }
        public ICommand EditKnowlCommand { get; set; }
        public ICommand MoveToSwitchCommand { get; set; }
        public ICommand KnowlPictureCommand { get; set; }
        public ICommand KnowlShareCommand { get; set; }
        public ICommand KnowlCopyCommand { get; set; }
        public ICommand ItemTappedCommand { get; set; }
        public ICommand LoadMoreKnowlsCommand { get; set; }

        /// <summary>
        /// One field shared by every statement builder in the class. Each command and the
        /// can-execute check overwrite it, so it only ever holds the statement built last.
        /// </summary>
        string strSQL;
        Database dbSQL;       // SQL服务器
        SQliteDatabase dbSqlite;  // SQLite数据库
        FuncMod funcMod;
        /// <summary>
        /// Null or empty means no category is chosen on the public tab, and loads then take every
        /// row of the type. It starts null and is only set by OnClickedCategoryCommand or cleared
        /// by re-pressing the active tab.
        /// </summary>
        string currentPublicCategUniqueID;
        /// <summary>
        /// The same as the public field, but for type 2. Keeping two fields lets each tab remember
        /// its own selection.
        /// </summary>
        string currentPrivateCategUniqueID;
        /// <summary>
        /// Set only by a long press; the delete message handler compares it with the current
        /// selection.
        /// </summary>
        string currentLongCategUniqueID;
        /// <summary>
        /// Null until the view runs SfLoadedCommand. EditKnowlCommand dereferences it.
        /// </summary>
        SfListView _sfLvKnowl;
        /// <summary>
        /// Once true, the login timer stops at its next tick.
        /// </summary>
        bool loginCheckFlag;

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted SQL string literals; null stays
        /// null.
        /// </summary>
        static string SqlText(string value)
        {
            // Example: O'Neil becomes O''Neil, which reads back as O'Neil inside '...'.
            return value?.Replace("'", "''");
        }

        public MainViewModel()
        {
            // These repeat the field initializers and write the backing fields directly, so no
            // change notices fire during construction.
            isCategoryData = true;
            isVisibleReorder = true;
            reorderTextColor = Color.FromHex("#dbdbdb");
            isSearchEnable = true;
            isTypeEnable = true;
            isMenuEnable = true;
            isAllowSwiping = true;
            isCategoryEnable = true;
            isEmptyVisible = true;
            // dbSQL is used only to mark server rows on delete; every other read and write here
            // goes through dbSqlite.
            dbSQL = new Database();
            dbSqlite = new SQliteDatabase();
            funcMod = new FuncMod();

            // Must run before the next line, which indexes TypeItems.
            CreateTabCollections();
            // TypeID is 1 or 2 and indexes TypeItems from zero, so it must be set before this view
            // model is built.
            CheckedSelectedItem(TypeItems[Global.TypeID - 1]);

            // Sort 4 shows the reorder button, so the tab margin shrinks; other sorts hide it and
            // widen the right margin to fill the space, 55 on iOS and 60 elsewhere.
            if (Global.DefaultSort == 4)
            {
                IsVisibleReorder = true;
                if (Device.RuntimePlatform == "iOS")
                {
                    CvTypeTabMargin = new Thickness(0, 0, 0, 0);
                }
                else
                {
                    CvTypeTabMargin = new Thickness(0, 0, 10, 0);
                }
            }
            else
            {
                IsVisibleReorder = false;
                if (Device.RuntimePlatform == "iOS")
                {
                    CvTypeTabMargin = new Thickness(0, 0, 55, 0);
                }
                else
                {
                    CvTypeTabMargin = new Thickness(0, 0, 60, 0);
                }
            }

            // Both category fields are still null here, so the first load shows every row of the
            // active type.
            LoadDataCollection(Global.TypeID);

            // Grade "0" users cannot swipe on public entries; LoadTypeKnowlCommand reapplies the
            // rule whenever the tab changes.
            if (Global.CurrentUserGrade == "0" && Global.TypeID == 1)
            {
                IsAllowSwiping = false;
            }
            // PopupMenuPage中导入函数
            MessagingCenter.Subscribe<PopupMenuPage>(this, Global.RefreshData, (sender) =>
            {
                // Reloads both categories and knowledge for the active tab and keeps that tab's
                // category selection.
                LoadDataCollection(Global.TypeID);
            });
            // SettingsPage中启用
            MessagingCenter.Subscribe<SettingsPage, string>(this, Global.UpdateReorder, (sender, args) =>
             {
                 // args only decides whether the reorder button and its margin are shown. The
                 // reload below reads Global.DefaultSort itself and keeps the current category
                 // selection.
                 if (args == "4")
                 {
                     IsVisibleReorder = true;
                     if (Device.RuntimePlatform == "iOS")
                     {
                         CvTypeTabMargin = new Thickness(0, 0, 0, 0);
                     }
                     else
                     {
                         CvTypeTabMargin = new Thickness(0, 0, 10, 0);
                     }
                 }
                 else
                 {
                     IsVisibleReorder = false;
                     if (Device.RuntimePlatform == "iOS")
                     {
                         CvTypeTabMargin = new Thickness(0, 0, 55, 0);
                     }
                     else
                     {
                         CvTypeTabMargin = new Thickness(0, 0, 60, 0);
                     }
                 }
                 LoadKnowlDataCollection(Global.TypeID, Global.TakeCount);
             });
            // PopupCategoryNewPage中启用，新建分类更新分类列表显示
            MessagingCenter.Subscribe<PopupCategoryNewPage>(this, Global.NewShowCategList, (sender) =>
            {
                // Only flips the visibility flags; the new category is not queried here.
                if (IsCategoryData == false)
                {
                    IsCategoryData = true;
                    IsCategoryNoData = false;
                }
            });
            // CateLongMenu中启用，删除特定分类并更新列表
            MessagingCenter.Subscribe<CateLongMenu>(this, Global.DelShowCategList, (sender) =>
            {
                // Reads Categorys as it stands when the message arrives.
                if (Categorys.Count == 0)
                {
                    IsCategoryData = false;
                    IsCategoryNoData = true;
                }

                string currentCategUniqueID;
                if (Global.TypeID == 1)
                {
                    currentCategUniqueID = currentPublicCategUniqueID;
                }
                else
                {
                    currentCategUniqueID = currentPrivateCategUniqueID;
                }

                // Three outcomes. If the shown category was the deleted one, the list is cleared.
                // If no category is selected, the whole-type list reloads. If a different category
                // is selected, nothing changes.
                if (!string.IsNullOrEmpty(currentCategUniqueID))
                {
                    if (currentCategUniqueID == currentLongCategUniqueID)
                    {
                        if (Knowls.Count != 0)
                        {
                            Knowls.Clear();
                            IsEmptyVisible = true;
                        }
                    }
                }
                else
                {
                    LoadKnowlDataCollection(Global.TypeID, Global.TakeCount);
                }
            });
            // KnowlNewPage中启用，新建知识，更新知识列表显示
            MessagingCenter.Subscribe<KnowlNewPage>(this, Global.ShowKnowlList, (sender) =>
            {
                // Only clears the empty state; the new entry is not queried into Knowls here.
                if (IsEmptyVisible == true)
                {
                    IsEmptyVisible = false;
                }
            });

            // 按类型加载知识
            LoadTypeKnowlCommand = new Command<TypeItem>((selectedItem) =>
            {
                // Pressing the tab that is already active clears its category selection, so the
                // reload shows every entry of that type.
                if (Global.TypeID == selectedItem.ID)
                {
                    if (Global.TypeID == 1)
                    {
                        currentPublicCategUniqueID = "";
                    }
                    else
                    {
                        currentPrivateCategUniqueID = "";
                    }
                }

                // Set before loading because the paging, count and reorder paths read
                // Global.TypeID rather than a parameter.
                Global.TypeID = selectedItem.ID;
                CheckedSelectedItem(selectedItem);
                LoadDataCollection(selectedItem.ID);

                // For any other grade, IsAllowSwiping is left as it was.
                if (Global.CurrentUserGrade == "0")
                {
                    if (Global.TypeID == 1)
                    {
                        IsAllowSwiping = false;
                    }
                    else
                    {
                        IsAllowSwiping = true;
                    }
                }
            });

            SfLoadedCommand = new Command<SfListView>((sfLvKnowl) =>
            {
                // Keeps the view's list so later commands can call it directly.
                _sfLvKnowl = sfLvKnowl;
            });

            LeftTopSearchCommand = new Command(async () =>
            {
                // Navigates by the Shell route name, so the route has to be registered under
                // "SearchPage".
                await Shell.Current.GoToAsync("SearchPage");
            });

            // Toggle driven by ReorderTextColor: grey means idle, so the first press enters
            // reorder mode; orange means active, so the second press saves the order and leaves.
            RightTopReorderCommand = new Command(async () =>
            {
                // Local time in yyyy-MM-dd HH:mm:ss. Every row in one save gets this same value.
                string strCurrentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Grade "0" users on the public tab are stopped before any state changes.
                if (Global.CurrentUserGrade == "0" && Global.TypeID == 1)
                {
                    UserToast.XFToast("此功能需管理员权限");
                    return;
                }
                // With no rows there is nothing to position, so the mode is not entered.
                if (Knowls.Count == 0)
                {
                    UserToast.XFToast("没有要重新排序的数据");
                    return;
                }

                if (ReorderTextColor == Color.FromHex("#dbdbdb"))
                {
                    // Passing -1 as the take count is how the whole list is loaded for reordering,
                    // so every row gets a position and not just the first page.
                    LoadKnowlDataCollection(Global.TypeID, Global.WholeTakeCount);
                    // Shows the drag indicator on each loaded item; the save branch hides it again
                    // row by row.
                    for (int i = 0; i < Knowls.Count; i++)
                    {
                        Knowls[i].IsIndicatorWidth = 50;
                        Knowls[i].IsIndicator = true;
                    }
                    ReorderTextColor = Color.FromHex("#f9bf72");
                    // Search, type, menu, category and swipe are turned off while reordering so
                    // the list cannot be reloaded or altered before the new order is saved.
                    IsSearchEnable = false;
                    IsTypeEnable = false;
                    IsMenuEnable = false;
                    IsCategoryEnable = false;
                    IsAllowSwiping = false;
                }
                else
                {
                    // A blocking toast is pushed here and popped at the end of this branch, after
                    // all rows are written.
                    PopToastStyle popToastStyle = new PopToastStyle();
                    popToastStyle.BackgroundColor = Color.FromHex("#616060");
                    popToastStyle.BorderColor = Color.FromHex("#454545");
                    popToastStyle.TextColor = Color.White;
                    popToastStyle.WidthRequest = 80;
                    popToastStyle.CornerRadius = 10;
                    await PopupNavigation.Instance.PushAsync(new PopupToastPage("更新中", popToastStyle), true);

                    // Each row's list index becomes its stored position: category_serial_num
                    // inside a category, serial_num otherwise, so the two orders are kept apart.
                    // All rows share one timestamp taken before the loop.
                    for (int x = 0; x < Knowls.Count; x++)
                    {
                        Knowls[x].IsIndicatorWidth = 0;
                        Knowls[x].IsIndicator = false;

                        // Read on each pass, but it cannot change mid-loop because category
                        // selection is disabled while reordering.
                        string currentCategUniqueID;
                        if (Global.TypeID == 1)
                        {
                            currentCategUniqueID = currentPublicCategUniqueID;
                        }
                        else
                        {
                            currentCategUniqueID = currentPrivateCategUniqueID;
                        }

                        if (!string.IsNullOrEmpty(currentCategUniqueID))
                        {
                            // Example: the row shown third has x = 2 and is stored with
                            // category_serial_num=2.
                            strSQL = "update knowledge set category_serial_num=" + x + ",update_time='" + strCurrentTime + "'" +
                                     " where unique_id='" + SqlText(Knowls[x].UniqueID) + "'";
                            if (Global.TypeID == 1)
                            {
                                // Public rows are matched by user name only; private rows also
                                // need the job number, as in every other statement in this class.
                                strSQL = strSQL + " and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                            }
                            else
                            {
                                strSQL = strSQL + " and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                            }
                            dbSqlite.ExecuteSQL(strSQL);
                        }
                        else
                        {
                            // With no category selected the same index goes to serial_num, so
                            // orders within a category and across the whole type are kept apart.
                            strSQL = "update knowledge set serial_num=" + x + ",update_time='" + strCurrentTime + "'" +
                                     " where unique_id='" + SqlText(Knowls[x].UniqueID) + "'";

                            if (Global.TypeID == 1)
                            {
                                strSQL = strSQL + " and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                            }
                            else
                            {
                                strSQL = strSQL + " and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                            }
                            dbSqlite.ExecuteSQL(strSQL);
                        }
                    }

                    // Returning the color to the idle value is what makes the next press enter
                    // reorder mode again.
                    ReorderTextColor = Color.FromHex("#dbdbdb");
                    IsSearchEnable = true;
                    IsTypeEnable = true;
                    IsMenuEnable = true;
                    IsCategoryEnable = true;
                    IsAllowSwiping = true;
                    await PopupNavigation.Instance.PopAsync(true);
                }
            });

            RightTopMenuCommand = new Command(async () =>
            {
                // Global.CurCategUniqueID is how the current tab's selection reaches the menu
                // page.
                if (Global.TypeID == 1)
                {
                    Global.CurCategUniqueID = currentPublicCategUniqueID;
                }
                else
                {
                    Global.CurCategUniqueID = currentPrivateCategUniqueID;
                }
                // Passes the live collections rather than copies, so the menu page works on what
                // this list shows.
                await PopupNavigation.Instance.PushAsync(new PopupMenuPage(Knowls, Categorys), true);
            });

            // Switches an entry between public (1) and private (2) and drops it from the visible
            // list, as it no longer belongs to the active type.
            MoveToSwitchCommand = new Command<Knowl>((knowl) =>
            {
                // Local time in the same format used by the other writes.
                string dateTimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (Global.TypeID == 1)
                {
                    // Matched by unique_id and user name only; neither type_id nor job_num is part
                    // of this filter.
                    strSQL = "update knowledge set type_id=2,update_time='" + dateTimeStamp + "'" +
                             " where unique_id='" + SqlText(knowl.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "'";
                }
                else
                {
                    strSQL = "update knowledge set type_id=1,update_time='" + dateTimeStamp + "'" +
                             " where unique_id='" + SqlText(knowl.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "'";
                }
                dbSqlite.ExecuteSQL(strSQL);

                // Removes the exact instance the command received, so no reload is needed.
                Knowls.Remove(knowl);

                if (Knowls.Count == 0)
                {
                    IsEmptyVisible = true;
                }
                else
                {
                    IsEmptyVisible = false;
                }
            });

            EditKnowlCommand = new Command<Knowl>(async (knowl) => {
                // Closes any open swipe menu before navigating. This relies on SfLoadedCommand
                // having stored the list view.
                _sfLvKnowl.ResetSwipe(true);
                await Application.Current.MainPage.Navigation.PushAsync(new KnowlEditPage(knowl));
            });

            // The local row is deleted first; when sync is on, the server row is marked with
            // oper_flag=1 and not deleted, so the deletion can be synced.
            DeleteKnowlCommand = new Command<Knowl>(async (knowl) =>
            {
                // DisplayAlert returns true only for the confirm button; cancel leaves everything
                // unchanged.
                if (await Application.Current.MainPage.DisplayAlert("提示", "您确认要删除此条知识吗?", "确认", "取消"))
                {
                    if (Global.TypeID == 1)
                    {
                        strSQL = "delete from knowledge where unique_id= '" + SqlText(knowl.UniqueID) + "'" +
                            " and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                    }
                    else
                    {
                        strSQL = "delete from knowledge where unique_id= '" + SqlText(knowl.UniqueID) + "'" +
                                 " and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                    }
                    dbSqlite.ExecuteSQL(strSQL);

                    // Only when SynSwitch is the text "1"; any other value skips the server
                    // update.
                    if (Global.SynSwitch == "1")
                    {
                        string dateTimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (Global.TypeID == 1)
                        {
                            strSQL = "update knowledge set oper_flag=1,update_time='" + dateTimeStamp + "'" +
                                     " where unique_id= '" + SqlText(knowl.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "'" +
                                     " and type_id=1";
                        }
                        else
                        {
                            strSQL = "update knowledge set oper_flag=1,update_time='" + dateTimeStamp + "'" +
                                     " where unique_id= '" + SqlText(knowl.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "'" +
                                     " and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                        }
                        // Sent to the server store through dbSQL, not to SQLite. Its filter
                        // matches the local delete above.
                        dbSQL.RunCommand(strSQL);
                    }

                    Knowls.Remove(knowl);

                    // Updates the empty state from the count after removal.
                    if (Knowls.Count == 0)
                    {
                        IsEmptyVisible = true;
                    }
                    else
                    {
                        IsEmptyVisible = false;
                    }
                }
            });

            // Repeats every LoginCheckInterval seconds until loginCheckFlag is set; returning
            // false from the callback stops the timer.
            Device.StartTimer(new TimeSpan(0, 0, Global.LoginCheckInterval),
                       () =>
                       {
                           if (loginCheckFlag == true)
                           {
                               return false;
                           }
                           // LoginCheck is async void, so the tick returns true without waiting
                           // for the request or the alert to finish.
                           LoginCheck();
                           return true;
                       });

            // Each method group gets its item parameter from the CommandParameter the view binds.
            ClickedCategoryCommand = new Command<Categ>(OnClickedCategoryCommand);
            LongClickedCategoryCommand = new Command<Categ>(OnLongClickedCategoryCommand);
            KnowlPictureCommand = new Command<Knowl>(OnKnowlPictureCommand);
            KnowlShareCommand = new Command<Knowl>(OnKnowlShareCommand);
            KnowlCopyCommand = new Command<Knowl>(OnKnowlCopyCommand);
            ItemTappedCommand = new Command<Knowl>(OnItemTappedCommand);
            // The can-execute runs a count query each time it is evaluated, so paging stops once
            // every matching row is loaded.
            LoadMoreKnowlsCommand = new Command(OnLoadMoreKnowlsCommand, OnCanLoadMoreItems);
        }

        /// <summary>
        /// Runs on the timer. It does nothing without internet, when the request fails or when the
        /// server reply is empty or not exactly 32 characters long; any other reply that differs
        /// from the session guid held at login ends the app after the alert.
        /// </summary>
        async void LoginCheck()
        {
            // The toast repeats on each tick for as long as the device stays offline.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                UserToast.RgToast("没有连接网络");
                return;
            }

            // The endpoint is built from Global.PostMainURL. The sid value comes from
            // Global.GetRandomSID on each call.
            string theUrl = Global.PostMainURL + "/member/ajax/session_guid_get_app.ashx?sid=" + Global.GetRandomSID();
            // Form fields are escaped with Uri.EscapeDataString so characters like & or = in the
            // names do not break the body.
            string thePostStr = "user_name=" + Uri.EscapeDataString(Global.UserName);
            thePostStr += "&job_number=" + Uri.EscapeDataString(Global.JobNum);
            string theResult;
            try
            {
                theResult = HttpHelper.HttpPost(theUrl, thePostStr);
            }
            catch (Exception)
            {
                //请求失败时本次不检查
                return;
            }

            // An empty reply is treated as "no answer" rather than as a mismatch.
            if (theResult == "")
            {
                return;
            }
            if (theResult.Length != 32)
            {
                return;
            }
            // Only a well-formed 32-character reply that differs from the guid stored at login
            // counts as another sign-in.
            if (theResult != Global.GlobalGuid)
            {
                // Set before the alert is awaited so the timer callback returns false on its next
                // tick and does not raise a second alert while this one is open.
                loginCheckFlag = true;
                await Application.Current.MainPage.DisplayAlert("提示", "此工号已在别处登录,请重新登录", "确定");
                // Ends the process with code 0 once the user has acknowledged the alert.
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Appends the next 10 stored rows not yet in the list: the query takes the first
        /// Knowls.Count + 10 rows, so an item added to the list by KnowlNewPage neither hides a
        /// stored row nor shows twice. Any exception is swallowed and leaves the list as it
        /// was; IsBusy is cleared either way.
        /// </summary>
        async void OnLoadMoreKnowlsCommand()
        {
            try
            {
                // Set inside the try so the finally below always clears it, even on an exception.
                IsBusy = true;

                // The fixed 1.5 second pause keeps the busy indicator visible before rows are
                // appended.
                await Task.Delay(1500);

                string currentCategUniqueID;
                if (Global.TypeID == 1)
                {
                    currentCategUniqueID = currentPublicCategUniqueID;
                }
                else
                {
                    currentCategUniqueID = currentPrivateCategUniqueID;
                }

                ObservableCollection<Knowl> moreKnowls;
                if (!string.IsNullOrEmpty(currentCategUniqueID))
                {
                    // Same 4-to-5 mapping as the other category loads, so each page follows the
                    // order of the first.
                    int defaultSort;
                    if (Global.DefaultSort == 4)
                    {
                        defaultSort = 5;
                    }
                    else
                    {
                        defaultSort = Global.DefaultSort;
                    }
                    // Example: with 20 rows shown, this takes rows 0 to 29. The 20 already shown
                    // are skipped by UniqueID below, and 10 are appended.
                    moreKnowls = dbSqlite.QueryKnowledges(Global.TypeID, defaultSort, 0,
                                                            Knowls.Count + 10, currentCategUniqueID);
                }
                else
                {
                    moreKnowls = dbSqlite.QueryKnowledges(Global.TypeID, Global.DefaultSort, 0,
                                                            Knowls.Count + 10, null);
                }

                if (moreKnowls.Count > 0)
                {
                    for (int i = 0; i < moreKnowls.Count; i++)
                    {
                        // Matched by UniqueID rather than by reference, since the query returns
                        // new objects.
                        if (!Knowls.Any(k => k.UniqueID == moreKnowls[i].UniqueID))
                        {
                            Knowls.Add(moreKnowls[i]);
                        }
                    }
                }
            }
            catch
            {
                // Leaving from the catch still runs the finally, so IsBusy is cleared.
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Can-execute for paging: returns false once the loaded count reaches the row count for
        /// the same user, type and category filter the list was loaded with, e.g. 30 loaded of 30
        /// stops further loads.
        /// </summary>
        private bool OnCanLoadMoreItems()
        {
            string currentCategUniqueId;
            if (Global.TypeID == 1)
            {
                currentCategUniqueId = currentPublicCategUniqueID;
            }
            else
            {
                currentCategUniqueId = currentPrivateCategUniqueID;
            }

            if (!string.IsNullOrEmpty(currentCategUniqueId))
            {
                // count(0) counts every matching row. The category filter here matches the
                // category passed to QueryKnowledges.
                strSQL = "select count(0) from knowledge where category_unique_id='" + SqlText(currentCategUniqueId) + "' and ";

                if (Global.TypeID == 1)
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                }
                else
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                }
            }
            else
            {
                strSQL = "select count(0) from knowledge where ";

                if (Global.TypeID == 1)
                {
                    // The public filter has no job_num, the same as the public queries elsewhere
                    // in the class.
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                }
                else
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                }
            }
            // IsFindRsCount runs the count statement built above and returns its result.
            int nKnowledgeCount = dbSqlite.IsFindRsCount(strSQL);

            // Reads the backing field directly; this is the same collection as Knowls.
            if (knowls.Count >= nKnowledgeCount)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the same count used by OnCanLoadMoreItems; the two must keep identical filters
        /// or paging and totals will disagree.
        /// </summary>
        int GetTotalItems()
        {
            string currentCategUniqueId;
            if (Global.TypeID == 1)
            {
                currentCategUniqueId = currentPublicCategUniqueID;
            }
            else
            {
                currentCategUniqueId = currentPrivateCategUniqueID;
            }

            if (!string.IsNullOrEmpty(currentCategUniqueId))
            {
                strSQL = "select count(0) from knowledge where category_unique_id='" + SqlText(currentCategUniqueId) + "' and ";

                if (Global.TypeID == 1)
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                }
                else
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                }
            }
            else
            {
                strSQL = "select count(0) from knowledge where ";

                if (Global.TypeID == 1)
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                }
                else
                {
                    strSQL = strSQL + "user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                }
            }
            return dbSqlite.IsFindRsCount(strSQL);
        }

        /// <summary>
        /// Tapping switches the description between 2 lines and 99 lines, the latter standing in
        /// for unlimited, and shades the expanded item.
        /// </summary>
        private void OnItemTappedCommand(Knowl knowl)
        {
            // Any value other than 2 counts as expanded, so the next tap collapses it.
            if (knowl.DescMaxLines == 2)
            {
                knowl.DescMaxLines = 99;
                knowl.KnowlSelectColor = Color.FromHex("#f7f7f5");
            }
            else
            {
                knowl.DescMaxLines = 2;
                knowl.KnowlSelectColor = Color.White;
            }
        }

        public async void SetSelectedItemColor(Knowl knowl)
        {
            // Briefly shades the item for 150 ms and then returns it to white.
            knowl.KnowlSelectColor = Color.FromHex("#f3f2f2");
            await Task.Delay(150);
            knowl.KnowlSelectColor = Color.White;
        }

        private async void OnKnowlPictureCommand(Knowl knowl)
        {
            // Opens the entry's images in a popup over the list.
            await PopupNavigation.Instance.PushAsync(new KnowlImagePage(knowl), true);
        }

        private void CreateTabCollections()
        {
            // A new list each call; its order is what keeps the index at ID minus one.
            TypeItems = new List<TypeItem>();
            TypeItems.Add(new TypeItem { ID = 1, Name = "公共" });
            TypeItems.Add(new TypeItem { ID = 2, Name = "私人" });
        }

        public void CheckedSelectedItem(TypeItem typeItem)
        {
            // The entry equal to the argument gets the white border; every other entry gets the
            // platform navigation color.
            for (int i = 0; i < TypeItems.Count; i++)
            {
                if (typeItem == TypeItems[i])
                {
                    TypeItems[i].TypeSelectBorder = Color.FromHex("#FFFFFF");
                }
                else
                {
                    if(Device.RuntimePlatform == "Android")
                    {
                        // The cast expects this resource key to exist in application resources and
                        // to hold a Color; the iOS branch reads a separate key.
                        TypeItems[i].TypeSelectBorder = (Color)Application.Current.Resources["NavigationColor"];
                    }
                    else
                    {
                        TypeItems[i].TypeSelectBorder = (Color)Application.Current.Resources["iOSNavigationColor"];
                    }
                }
            }
        }

        /// <summary>
        /// Flashes the share text color for 150 ms as tap feedback, then shares the description and
        /// records the use time.
        /// </summary>
        private async void OnKnowlShareCommand(Knowl knowl)
        {
            knowl.KnowlShareTextColor = Color.FromHex("#b8b8b7");
            await Task.Delay(150);
            knowl.KnowlShareTextColor = Color.FromHex("#30302f");

            // ShareData hands only the description text to the platform share sheet.
            ShareData shData = new ShareData();
            shData.ShareText(knowl.DataDesc);

            // Records the use after the share request, the same as the copy command.
            funcMod.UpdateUseTime(knowl.UniqueID);
        }

        private async void OnKnowlCopyCommand(Knowl knowl)
        {
            knowl.KnowlCopyTextColor = Color.FromHex("#b8b8b7");
            await Task.Delay(150);
            knowl.KnowlCopyTextColor = Color.FromHex("#30302f");

            // Copies only the description to the clipboard; the toast below confirms it.
            await Clipboard.SetTextAsync(knowl.DataDesc);
            funcMod.UpdateUseTime(knowl.UniqueID);

            UserToast.XFToast("复制成功");
        }

        /// <summary>
        /// Highlights the tapped category, loads its first page (sort 4 mapped to 5), then records
        /// it as the selection for the active type so paging and reorder use it.
        /// </summary>
        void OnClickedCategoryCommand(Categ categ)
        {
            int defaultSort;
            // Resets every category's color, so exactly the tapped one stands out.
            foreach (var cat in Categorys)
            {
                if (cat.UniqueID == categ.UniqueID)
                {
                    cat.CategoryBackgroundColor = Color.FromHex("#2faa47");
                }
                else
                {
                    cat.CategoryBackgroundColor = Color.FromHex("#64996d");
                }
            }

            if (Global.DefaultSort == 4)
            {
                defaultSort = 5;
            }
            else
            {
                defaultSort = Global.DefaultSort;
            }
            // The category id is passed straight in, so this load does not depend on the field
            // assignment below.
            LoadKnowledgeCollection(Global.TypeID, defaultSort, Global.TakeCount, categ.UniqueID);

            if (Global.TypeID == 1)
            {
                currentPublicCategUniqueID = categ.UniqueID;
            }
            else
            {
                currentPrivateCategUniqueID = categ.UniqueID;
            }
        }

        /// <summary>
        /// Stores the long-pressed category so the DelShowCategList handler can tell whether the
        /// shown category was the one deleted.
        /// </summary>
        async void OnLongClickedCategoryCommand(Categ categ)
        {
            // Grade "0" users cannot open the category menu on the public tab.
            if (Global.CurrentUserGrade == "0" && Global.TypeID == 1)
            {
                UserToast.XFToast("此功能需管理员权限");
                return;
            }
            currentLongCategUniqueID = categ.UniqueID;
            // Hands over the live category collection together with the pressed category.
            await PopupNavigation.Instance.PushAsync(new CateLongMenu(Categorys, categ), true);
        }

        /// <summary>
        /// Categorys is queried before knowledge because LoadKnowlDataCollection colors the entries
        /// of this collection; reversing the order would color the previous type's categories.
        /// </summary>
        void LoadDataCollection(int typeID)
        {
            // The empty collection is replaced on the next line, so the view gets two change
            // notices in a row.
            Categorys = new ObservableCollection<Categ>();

            Categorys = dbSqlite.QueryCategorys(typeID);

            // An empty result switches the view to its no-category state.
            if (Categorys.Count == 0)
            {
                IsCategoryData = false;
                IsCategoryNoData = true;
            }
            else
            {
                IsCategoryData = true;
                IsCategoryNoData = false;
            }
            // Runs after Categorys is replaced, so the highlight loop inside it colors the new
            // objects.
            LoadKnowlDataCollection(typeID, Global.TakeCount);
        }

        /// <summary>
        /// Sort 4 is swapped for 5 only when a category is selected; with no category the list is
        /// loaded with Global.DefaultSort as it stands, so sort 4 reaches the query unchanged.
        /// </summary>
        void LoadKnowlDataCollection(int typeID, int takeCount)
        {
            string currentCategUniqueID;
            // Picks by the typeID argument, not Global.TypeID. Callers pass the tab being loaded.
            if (typeID == 1)
            {
                currentCategUniqueID = currentPublicCategUniqueID;
            }
            else
            {
                currentCategUniqueID = currentPrivateCategUniqueID;
            }

            if (!string.IsNullOrEmpty(currentCategUniqueID))
            {
                int defaultSort;
                if (Global.DefaultSort == 4)
                {
                    defaultSort = 5;
                }
                else
                {
                    defaultSort = Global.DefaultSort;
                }
                // Takes the first takeCount rows of the category, starting from offset 0.
                LoadKnowledgeCollection(typeID, defaultSort, takeCount, currentCategUniqueID);

                // Category highlight is reapplied here because LoadDataCollection has just
                // replaced Categorys with new objects that carry no selection color.
                foreach (var cat in Categorys)
                {
                    if (cat.UniqueID == currentCategUniqueID)
                    {
                        cat.CategoryBackgroundColor = Color.FromHex("#2faa47");
                    }
                    else
                    {
                        cat.CategoryBackgroundColor = Color.FromHex("#64996d");
                    }
                }
            }
            else
            {
                // The sort passes through unmapped, and the category argument defaults to null.
                LoadKnowledgeCollection(typeID, Global.DefaultSort, takeCount);
            }
        }

        /// <summary>
        /// Replaces Knowls with a fresh collection from offset 0, so any paging state and reorder
        /// indicators on the old items are dropped; the null and non-null branches pass the same
        /// arguments apart from the category.
        /// </summary>
        void LoadKnowledgeCollection(int typeID, int sort, int takeCount, string categUniqueID = null)
        {
            // The empty collection is replaced on the next line, so two change notices fire.
            Knowls = new ObservableCollection<Knowl>();
            if (categUniqueID == null)
            {
                Knowls = dbSqlite.QueryKnowledges(typeID, sort, 0, takeCount, null);
            }
            else
            {
                Knowls = dbSqlite.QueryKnowledges(typeID, sort, 0, takeCount, categUniqueID);
            }

            // A load that returns no rows shows the empty state; any other result hides it.
            if (Knowls.Count == 0)
            {
                IsEmptyVisible = true;
            }
            else
            {
                IsEmptyVisible = false;
            }
        }
    }
}
