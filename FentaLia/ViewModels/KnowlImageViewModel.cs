/*
 * Shows one knowledge item's picture in a popup, lets the user flip the popup between a white and
 * a black theme, and shares the item. The constructor writes the item's picture bytes into a
 * per-user cache file and keeps that path. The share command later hands that file to ShareData,
 * after copying the description to the clipboard. The theme choice is stored in Preferences under
 * KnowlImageBgColorFlag ("1" white, "2" black), so it is restored the next time the popup is
 * created. The three colour properties change together so the icon and share text stay readable
 * against the background.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using FentaLia.AppClass;
using FentaLia.Services;
using FentaLia.Models;

namespace FentaLia.ViewModels
{
    class KnowlImageViewModel : BaseViewModel
    {
        private Color knowlImageBgColor = Color.White;
        private Color backIconColor = Color.Black;
        private Color shareTextColor = Color.Black;
        private ImageSource imgSource;
        /// <summary>
        /// Path of the cached picture file written by LoadKnowleagePic; the share command sends
        /// this same file, so it is set in the constructor before any command can run.
        /// </summary>
        private string newFile;
        private string dataDesc;
        private SQliteDatabase dbSqlite;
        private FuncMod funcMod;
        /// <summary>
        /// Kept so the share command can pass its UniqueID to the use-count update.
        /// </summary>
        private Knowl _knowl;
        private string KnowlImageBgColorFlag;

        public Color KnowlImageBgColor
        {
            get
            {
                return knowlImageBgColor;
            }
            set
            {
                if (knowlImageBgColor != value)
                {
                    knowlImageBgColor = value;
                    OnPropertyChanged("KnowlImageBgColor");
                }
            }
        }
        public Color BackIconColor
        {
            get
            {
                return backIconColor;
            }
            set
            {
                if (backIconColor != value)
                {
                    backIconColor = value;
                    OnPropertyChanged("BackIconColor");
                }
            }
        }
        public Color ShareTextColor
        {
            get
            {
                return shareTextColor;
            }
            set
            {
                if (shareTextColor != value)
                {
                    shareTextColor = value;
                    OnPropertyChanged("ShareTextColor");
                }
            }
        }
        public ImageSource ImgSource
        {
            get
            {
                return imgSource;
            }
            set
            {
                if (imgSource != value)
                {
                    imgSource = value;
                    OnPropertyChanged("ImgSource");
                }
            }
        }

        public ICommand KnowlImageTappedCommand { get; set; }
        public ICommand KnowlImageBackCommand { get; set; }
        public ICommand KnowlImageShareCommand { get; set; }

        public KnowlImageViewModel(Knowl knowl)
        {
            //实例化数据库
            dbSqlite = new SQliteDatabase();
            //实例化方法模块
            funcMod = new FuncMod();

            //当前知识
            _knowl = knowl;

            //加载知识图片
            LoadKnowleagePic(knowl);
            dataDesc = knowl.DataDesc;

            //事件初始化
            KnowlImageTappedCommand = new Command(OnKnowlImageTappedCommand);
            KnowlImageBackCommand = new Command(OnKnowlImageBackCommand);
            KnowlImageShareCommand = new Command(OnKnowlImageShareCommand);

            //加载之前的背景色设置
            KnowlImageBgColorFlag = Preferences.Get("KnowlImageBgColorFlag", "1");

            // Any stored value other than "1" selects the black theme; "2" is the only other value
            // the tap handler writes.
            if (KnowlImageBgColorFlag == "1")
            {
                KnowlImageBgColor = Color.White;
                BackIconColor = Color.Black;
                ShareTextColor = Color.Black;
            }
            else
            {
                KnowlImageBgColor = Color.Black;
                BackIconColor = Color.White;
                ShareTextColor = Color.White;
            }
        }

        private async void OnKnowlImageBackCommand()
        {
            // Pops the top popup from the Rg.Plugins.Popup stack with animation, which closes this
            // view when it is the topmost popup.
            await PopupNavigation.Instance.PopAsync(true);
        }

        //改变类图片预览窗体的背景色
        private void OnKnowlImageTappedCommand()
        {
            //当背景色是白色切换成黑色状态
            if (KnowlImageBgColor == Color.White)
            {
                KnowlImageBgColor = Color.Black;
                BackIconColor = Color.White;
                ShareTextColor = Color.White;

                // Persisting the flag makes the next popup open in the same theme; the field copy
                // is kept in step with the stored value.
                Preferences.Set("KnowlImageBgColorFlag", "2");
                KnowlImageBgColorFlag = "2";
            }
            else //如果背景色是黑色切换成白色状态
            {
                KnowlImageBgColor = Color.White;
                BackIconColor = Color.Black;
                ShareTextColor = Color.Black;

                Preferences.Set("KnowlImageBgColorFlag", "1");
                KnowlImageBgColorFlag = "1";
            }
        }

        //加载知识类列表的图片
        public void LoadKnowleagePic(Knowl knowl)
        {
            // File name is the item's unique ID plus its extension, e.g. UniqueID "K1" and ExtName
            // "png" give "K1.png", so the same item maps to the same cache file and it is
            // overwritten on each open.
            string picName = knowl.UniqueID + "." + knowl.ExtName;

            //判断用户名的缓存文件夹是否存在
            string fileDir = FileSystem.CacheDirectory + "/" + Global.UserName + "/" + Global.JobNum;
            // CreateDirectory also creates any missing user-name and job-number parent folders in
            // one call.
            if (!Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }

            newFile = Path.Combine(fileDir, picName);
            // knowl.Pic must hold bytes here: File.WriteAllBytes throws on a null array, and the
            // exception escapes the constructor.
            File.WriteAllBytes(newFile, knowl.Pic);
            // The string path converts implicitly to a file-backed ImageSource.
            ImgSource = newFile;
        }

        private async void OnKnowlImageShareCommand()
        {
            // Both branches flash the share text to a dimmer colour for 150 ms as tap feedback,
            // then restore the colour that matches the current theme.
            if (KnowlImageBgColor == Color.White)
            {
                ShareTextColor = Color.FromHex("#838181");
                await Task.Delay(150);
                ShareTextColor = Color.Black;
            }
            else
            {
                ShareTextColor = Color.FromHex("#838181");
                await Task.Delay(150);
                ShareTextColor = Color.White;
            }

            var toastStyle = new Models.PopToastStyle()
            {
                BackgroundColor = Color.FromHex("#616060"),
                BorderColor = Color.FromHex("#4c4c4c"),
                WidthRequest = 88
            };

            // The description goes to the clipboard before the file share starts, and the toast
            // reports the copy, not the share.
            await Clipboard.SetTextAsync(dataDesc);
            UserToast.RgToast("复制成功", toastStyle);

            ShareData shareData = new ShareData();
            // ShareFile is called synchronously, and the use count below is updated after it
            // returns.
            shareData.ShareFile(newFile);

            //统计使用次数
            funcMod.UpdateUseTime(_knowl.UniqueID);
        }
    }
}
