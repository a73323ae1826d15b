/*
 * Backs the settings screen: it loads saved choices from Preferences into bindable check states
 * and label colors, and turns user actions into writes to Preferences and to shared Global fields.
 * The constructor reads the stored bill type, default sort, category-delete mode and default-load
 * flag, measures the cache directory, and only then creates the commands. Each radio or switch
 * command saves its new value, so the next construction reads it back, and the sort command also
 * broadcasts the change through MessagingCenter. Tap commands briefly tint their row and then
 * navigate, clear the cache or do nothing further. The exit command wipes stored login data before
 * ending the process.
 */
using Acr.UserDialogs;
using FentaLia.AppClass;
using FentaLia.Services;
using FentaLia.Utilitys;
using FentaLia.Views;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Acr.UserDialogs.UserDialogs;

namespace FentaLia.ViewModels
{
    partial class SettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// The constructor sets this from FileSystem.CacheDirectory, and the clear-cache command
        /// deletes and re-measures this same path.
        /// </summary>
        private string cachePath;

        #region 绑定属性
        private bool isCheckedPulic;
        /// <summary>
        /// Every bindable property in this region follows one pattern: the setter stores the value
        /// and calls the base class's OnPropertyChanged only when the value differs, so assigning
        /// an equal value raises no change notification.
        /// </summary>
        public bool IsCheckedPulic
        {
            get { return isCheckedPulic; }
            set
            {
                if (isCheckedPulic != value)
                {
                    isCheckedPulic = value;
                    OnPropertyChanged(nameof(IsCheckedPulic));
                }
            }
        }

        private bool isCheckedPrivate;
        public bool IsCheckedPrivate
        {
            get { return isCheckedPrivate; }
            set
            {
                if (isCheckedPrivate != value)
                {
                    isCheckedPrivate = value;
                    OnPropertyChanged(nameof(IsCheckedPrivate));
                }
            }
        }

        private bool isCheckedAsc;
        public bool IsCheckedAsc
        {
            get { return isCheckedAsc; }
            set
            {
                if (isCheckedAsc != value)
                {
                    isCheckedAsc = value;
                    OnPropertyChanged(nameof(IsCheckedAsc));
                }
            }
        }

        private bool isCheckedDesc;
        public bool IsCheckedDesc
        {
            get { return isCheckedDesc; }
            set
            {
                if (isCheckedDesc != value)
                {
                    isCheckedDesc = value;
                    OnPropertyChanged(nameof(IsCheckedDesc));
                }
            }
        }

        private bool isCheckedUseTime;
        public bool IsCheckedUseTime
        {
            get { return isCheckedUseTime; }
            set
            {
                if (isCheckedUseTime != value)
                {
                    isCheckedUseTime = value;
                    OnPropertyChanged(nameof(IsCheckedUseTime));
                }
            }
        }

        private bool isCheckedCustom;
        public bool IsCheckedCustom
        {
            get { return isCheckedCustom; }
            set
            {
                if (isCheckedCustom != value)
                {
                    isCheckedCustom = value;
                    OnPropertyChanged(nameof(IsCheckedCustom));
                }
            }
        }

        /// <summary>
        /// Mirrors the saved category-delete mode; the constructor fills it from the
        /// "CategoryDelMode" key.
        /// </summary>
        private bool isToggledCategDel;
        public bool IsToggledCategDel
        {
            get { return isToggledCategDel; }
            set
            {
                if (isToggledCategDel != value)
                {
                    isToggledCategDel = value;
                    OnPropertyChanged(nameof(IsToggledCategDel));
                }
            }
        }

        /// <summary>
        /// Mirrors the saved default-load flag. The constructor first sets the backing field to
        /// true and then overwrites it from "DefaultLoadFlag", whose fallback is false.
        /// </summary>
        private bool isToggledDefaultLoad;
        public bool IsToggledDefaultLoad
        {
            get { return isToggledDefaultLoad; }
            set
            {
                if (isToggledDefaultLoad != value)
                {
                    isToggledDefaultLoad = value;
                    OnPropertyChanged(nameof(IsToggledDefaultLoad));
                }
            }
        }

        /// <summary>
        /// Label colors for the radio options: the selected option gets
        /// Colors.RadioButtonSelectedColor and the others get Colors.UnifiedTextColor. The
        /// constructor's if/else sets the type pair, and its switch sets the four sort colors.
        /// </summary>
        private Color publicTypeColor, privateTypeColor, ascSortColor, descSortColor, useTimeSortColor, customSortColor;
        /// <summary>
        /// Row background colors, which are white at rest and #dedede briefly while a tap handler
        /// runs its press flash.
        /// </summary>
        private Color purchaseItemBgColor, aboutItemBgColor, clearCacheItemBgColor, upgradeItemBgColor;
        public Color PublicTypeColor
        {
            get { return publicTypeColor; }
            set
            {
                if (publicTypeColor != value)
                {
                    publicTypeColor = value;
                    OnPropertyChanged(nameof(PublicTypeColor));
                }
            }
        }

        public Color PrivateTypeColor
        {
            get { return privateTypeColor; }
            set
            {
                if (privateTypeColor != value)
                {
                    privateTypeColor = value;
                    OnPropertyChanged(nameof(PrivateTypeColor));
                }
            }
        }

        public Color AscSortColor
        {
            get { return ascSortColor; }
            set
            {
                if (ascSortColor != value)
                {
                    ascSortColor = value;
                    OnPropertyChanged(nameof(AscSortColor));
                }
            }
        }

        public Color DescSortColor
        {
            get { return descSortColor; }
            set
            {
                if (descSortColor != value)
                {
                    descSortColor = value;
                    OnPropertyChanged(nameof(DescSortColor));
                }
            }
        }

        public Color UseTimeSortColor
        {
            get { return useTimeSortColor; }
            set
            {
                if (useTimeSortColor != value)
                {
                    useTimeSortColor = value;
                    OnPropertyChanged(nameof(UseTimeSortColor));
                }
            }
        }

        public Color CustomSortColor
        {
            get { return customSortColor; }
            set
            {
                if (customSortColor != value)
                {
                    customSortColor = value;
                    OnPropertyChanged(nameof(CustomSortColor));
                }
            }
        }

        public Color PurchaseItemBgColor
        {
            get { return purchaseItemBgColor; }
            set
            {
                if (purchaseItemBgColor != value)
                {
                    purchaseItemBgColor = value;
                    OnPropertyChanged(nameof(PurchaseItemBgColor));
                }
            }
        }

        public Color AboutItemBgColor
        {
            get { return aboutItemBgColor; }
            set
            {
                if (aboutItemBgColor != value)
                {
                    aboutItemBgColor = value;
                    OnPropertyChanged(nameof(AboutItemBgColor));
                }
            }
        }

        public Color ClearCacheItemBgColor
        {
            get { return clearCacheItemBgColor; }
            set
            {
                if (clearCacheItemBgColor != value)
                {
                    clearCacheItemBgColor = value;
                    OnPropertyChanged(nameof(ClearCacheItemBgColor));
                }
            }
        }

        private string cacheSize;
        /// <summary>
        /// Human-readable cache size text as returned by FuncMod.GetCacheTotalSize; it is set in
        /// the constructor and again after the cache is cleared.
        /// </summary>
        public string CacheSize
        {
            get { return cacheSize; }
            set
            {
                if (cacheSize != value)
                {
                    cacheSize = value;
                    OnPropertyChanged(nameof(CacheSize));
                }
            }
        }

        public Color UpgradeItemBgColor
        {
            get { return upgradeItemBgColor; }
            set
            {
                if (upgradeItemBgColor != value)
                {
                    upgradeItemBgColor = value;
                    OnPropertyChanged(nameof(UpgradeItemBgColor));
                }
            }
        }
        #endregion

        #region 绑定命令
        /// <summary>
        /// The two radio commands take a RadioButton parameter and the two switch commands take a
        /// Switch. A parameter of another type does not reach the typed handler.
        /// </summary>
        public ICommand CheckedChangedTypeCommand { set; get; }
        public ICommand CheckedChangedSortCommand { set; get; }
        public ICommand CategoryDelToggledCommand { set; get; }
        public ICommand StartDefaultLoadCommand { set; get; }
        public ICommand UpgradeItemTapCommand { set; get; }
        public ICommand ClearCacheTapCommand { set; get; }
        public ICommand PurchaseItemTapCommand { set; get; }
        public ICommand AboutItemTapCommand { set; get; }
        public ICommand ExitAppCommand { set; get; }
        #endregion

        /// <summary>
        /// Assigns backing fields directly first, so the defaults are in place without change
        /// notifications. It then applies stored settings through the properties, measures the
        /// cache and creates the commands last.
        /// </summary>
        public SettingsViewModel()
        {
            // Start state: public type, custom sort and default load are checked, and all item
            // rows are white. Each of these is overwritten below if Preferences holds a different
            // value.
            isCheckedPulic = true;
            isCheckedCustom = true;
            isToggledDefaultLoad = true;
            purchaseItemBgColor = Color.White;
            aboutItemBgColor = Color.White;
            clearCacheItemBgColor = Color.White;
            upgradeItemBgColor = Color.White;

            //读取类型选项
            if (Preferences.Get("DefaultType", (int)BillType.PublicType) == (int)BillType.PublicType)
            {
                // "DefaultType" falls back to PublicType when unset. Any other stored integer
                // takes the else branch, which checks the private option and gives
                // PrivateTypeColor the selected color.
                IsCheckedPulic = true;
                IsCheckedPrivate = false;
                PublicTypeColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                PrivateTypeColor = Color.FromHex(Colors.UnifiedTextColor);
            }
            else
            {
                IsCheckedPulic = false;
                IsCheckedPrivate = true;
                PublicTypeColor = Color.FromHex(Colors.UnifiedTextColor);
                PrivateTypeColor = Color.FromHex(Colors.RadioButtonSelectedColor);
            }

            //读取默认排序方式
            switch (Preferences.Get("DefaultSort", (int)DefaultSortEnum.CustomType))
            {
                // "DefaultSort" falls back to CustomType. Each case checks exactly one sort option
                // and colors only that one as selected, and isCheckedCustom is written through its
                // field, so that assignment raises no notification. A stored integer that matches
                // none of the four cases changes nothing here. Custom then stays checked from the
                // initial fields, and the four sort colors stay unassigned.
                case (int)DefaultSortEnum.AscType:
                    IsCheckedAsc = true;
                    IsCheckedDesc = false;
                    IsCheckedUseTime = false;
                    isCheckedCustom = false;
                    AscSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.DescType:
                    IsCheckedAsc = false;
                    IsCheckedDesc = true;
                    IsCheckedUseTime = false;
                    isCheckedCustom = false;
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.UseTimeType:
                    IsCheckedAsc = false;
                    IsCheckedDesc = false;
                    IsCheckedUseTime = true;
                    isCheckedCustom = false;
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.CustomType:
                    IsCheckedAsc = false;
                    IsCheckedDesc = false;
                    IsCheckedUseTime = false;
                    isCheckedCustom = true;
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    break;
            }

            //初始化开关按钮状态
            IsToggledCategDel = Preferences.Get("CategoryDelMode", defaultValue: true);
            // CategoryDelMode defaults to true and DefaultLoadFlag to false when the keys have
            // never been written. These are the same keys the two switch commands save to.
            IsToggledDefaultLoad = Preferences.Get("DefaultLoadFlag", defaultValue: false);

            //计算缓存大小
            cachePath = FileSystem.CacheDirectory;
            // CacheSize is computed here at construction, so files added to the directory later
            // are not shown until the cache is cleared or a new instance is created.
            CacheSize = FuncMod.GetCacheTotalSize(cachePath);

            // The type and sort handlers parse RadioButton.Value as an integer tag and compare it
            // with the BillType and DefaultSortEnum values.
            CheckedChangedTypeCommand = new Command<RadioButton>(OnCheckedChangedTypeCommand);
            CheckedChangedSortCommand = new Command<RadioButton>(OnCheckedChangedSortCommand);
            CategoryDelToggledCommand = new Command<Switch>(OnCategoryDelToggledCommand);
            StartDefaultLoadCommand = new Command<Switch>(OnStartDefaultLoadCommand);
            UpgradeItemTapCommand = new Command(OnUpgradeItemTapCommand);
            ClearCacheTapCommand = new Command(OnClearCacheTapCommand);
            PurchaseItemTapCommand = new Command(OnPurchaseItemTapCommand);
            AboutItemTapCommand = new Command(OnAboutItemTapCommand);
            ExitAppCommand = new Command(OnExitAppCommand);
        }

        /// <summary>
        /// Flashes the purchase row grey for 150 ms as press feedback, restores white, then
        /// navigates by the Shell route "PurchaseRecordPage", which must be registered with Shell
        /// for GoToAsync to resolve it. Because this handler is async void, a navigation exception
        /// is not returned to the command's caller.
        /// </summary>
        async void OnPurchaseItemTapCommand()
        {
            PurchaseItemBgColor = Color.FromHex("#dedede");
            await System.Threading.Tasks.Task.Delay(150);
            PurchaseItemBgColor = Color.White;
            await Shell.Current.GoToAsync("PurchaseRecordPage");
        }

        /// <summary>
        /// Converts the checked button's Value to an int with int.Parse, so a Value whose text is
        /// not an integer throws FormatException. Only the two type colors change here; the
        /// IsChecked properties are not touched. The tag is saved to "DefaultType" for the
        /// constructor to read next time. Example: a tag equal to (int)BillType.PublicType colors
        /// the public label as selected and the private label as plain text.
        /// </summary>
        void OnCheckedChangedTypeCommand(RadioButton rbType)
        {
            int typeTag = int.Parse(rbType.Value.ToString());
            if (typeTag == (int)BillType.PublicType)
            {
                PublicTypeColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                PrivateTypeColor = Color.FromHex(Colors.UnifiedTextColor);
            }
            else
            {
                PublicTypeColor = Color.FromHex(Colors.UnifiedTextColor);
                PrivateTypeColor = Color.FromHex(Colors.RadioButtonSelectedColor);
            }
            Preferences.Set("DefaultType", typeTag);
        }

        /// <summary>
        /// Parses the tag into Global.DefaultSort, which other code shares, then recolors the four
        /// sort labels, saves the same integer to "DefaultSort" and broadcasts the change. A tag
        /// that matches no DefaultSortEnum case is still stored and sent, but the colors stay as
        /// they were.
        /// </summary>
        void OnCheckedChangedSortCommand(RadioButton rbSort)
        {
            string sortTag = rbSort.Value.ToString();
            Global.DefaultSort = int.Parse(sortTag);

            switch (Global.DefaultSort)
            {
                case (int)DefaultSortEnum.AscType:
                    AscSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.DescType:
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.UseTimeType:
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    CustomSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    break;
                case (int)DefaultSortEnum.CustomType:
                    AscSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    DescSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    UseTimeSortColor = Color.FromHex(Colors.UnifiedTextColor);
                    CustomSortColor = Color.FromHex(Colors.RadioButtonSelectedColor);
                    break;
            }

            // Global.DefaultSort is already updated before this save and the message below, so a
            // subscriber that reads it sees the new sort. The message carries the raw string tag
            // and a newly built SettingsPage as sender, so subscribers must listen with sender
            // type SettingsPage and argument type string. The sender is not the page on screen.
            Preferences.Set("DefaultSort", int.Parse(sortTag));

            //发送消息通知产品列表页刷新排序
            MessagingCenter.Send(new SettingsPage(), Global.UpdateReorder, sortTag);
        }

        /// <summary>
        /// Reads the switch's current IsToggled state, saves it under "CategoryDelMode" for the
        /// next construction and copies it into Global.CategoryDelMode for code running now.
        /// </summary>
        void OnCategoryDelToggledCommand(Switch switchCateDel)
        {
            bool isToggled = switchCateDel.IsToggled;
            Preferences.Set("CategoryDelMode", isToggled);
            Global.CategoryDelMode = isToggled;
        }

        /// <summary>
        /// Saves the switch under "DefaultLoadFlag", copies it to Global.DefaultLoadFlag, then
        /// picks the take count: on selects Global.PartTakeCount and off selects
        /// Global.WholeTakeCount. This handler makes that choice when the switch changes.
        /// </summary>
        void OnStartDefaultLoadCommand(Switch switchDefaultLoad)
        {
            bool isToggled = switchDefaultLoad.IsToggled;
            Preferences.Set("DefaultLoadFlag", isToggled);
            Global.DefaultLoadFlag = isToggled;

            if (!Global.DefaultLoadFlag)
            {
                Global.TakeCount = Global.WholeTakeCount;
            }
            else
            {
                Global.TakeCount = Global.PartTakeCount;
            }
        }

        /// <summary>
        /// Gives only the tap flash, grey #dedede for 150 ms and then white, and no further action
        /// follows.
        /// </summary>
        async void OnUpgradeItemTapCommand()
        {
            UpgradeItemBgColor = Color.FromHex("#dedede");
            await System.Threading.Tasks.Task.Delay(150);
            UpgradeItemBgColor = Color.White;
        }

        /// <summary>
        /// After the flash, deletes the cache directory through FuncMod.DeleteDirectory and
        /// re-measures the same path instead of assuming zero, so the size shown is whatever the
        /// measurement finds there. The success toast follows the re-measurement in every case.
        /// </summary>
        async void OnClearCacheTapCommand()
        {
            ClearCacheItemBgColor = Color.FromHex("#dedede");
            await System.Threading.Tasks.Task.Delay(150);
            ClearCacheItemBgColor = Color.White;
            FuncMod.DeleteDirectory(cachePath);
            CacheSize = FuncMod.GetCacheTotalSize(cachePath);
            UserToast.XFToast("清除成功");
        }

        /// <summary>
        /// Flashes the row, then pushes a new AboutUSPage onto the navigation stack of
        /// App.Current.MainPage rather than using a Shell route as the purchase row does.
        /// </summary>
        async void OnAboutItemTapCommand()
        {
            AboutItemBgColor = Color.FromHex("#dedede");
            await System.Threading.Tasks.Task.Delay(150);
            AboutItemBgColor = Color.White;
            await App.Current.MainPage.Navigation.PushAsync(new AboutUSPage());
        }

        /// <summary>
        /// DisplayAlert returns true for the accept button "确认". The stored user name and job
        /// number are overwritten with empty strings, not removed, so later reads get "" instead of
        /// their defaults; the password is removed from secure storage.
        /// </summary>
        async void OnExitAppCommand()
        {
            // Pressing the cancel button "取消" yields false, and nothing is changed.
            var confirmed = await Application.Current.MainPage.DisplayAlert(
                "确认要退出吗?",
                "退出将会清除本地登录信息",
                "确认", "取消");

            if (confirmed)
            {
                Preferences.Set("UserName", "");
                Preferences.Set("JobNum", "");
                // Environment.Exit(0) then ends the process at once with exit code 0, so no
                // further app code runs after the credentials are cleared.
                SecureStorage.Remove("PassWord");
                //退出App
                Environment.Exit(0);
            }
        }
    }
}
