/*
 * Backs a knowledge search page: the typed keyword is queried against the local SQLite store
 * through SQliteDatabase, and the results are held in Knowls for the list. Item commands receive a
 * Knowl and change it in place: they toggle its expanded description, open its image in a popup,
 * or share or copy its DataDesc text. The clear, share and copy actions give feedback by changing
 * a colour for 150 ms and then act.
 */
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using FentaLia.AppClass;
using Rg.Plugins.Popup.Services;
using FentaLia.Views;
using FentaLia.Models;
using System.Threading.Tasks;
using FentaLia.Services;
using Xamarin.Essentials;

namespace FentaLia.ViewModels
{
    partial class SearchViewModel:BaseViewModel
    {
        private string keywordName;
        public string KeywordName
        {
            get
            {
                return this.keywordName;
            }set
            {
                if (this.keywordName != value)
                {
                    this.keywordName = value;
                    OnPropertyChanged("KeywordName");
                }
            }
        }

        /// <summary>
        /// Stored without raising a change notification.
        /// </summary>
        private double searchBoxWidth;
        public double SearchBoxWidth
        {
            get
            {
                return this.searchBoxWidth;
            }
            set
            {
                this.searchBoxWidth = value;
            }
        }

        private int searchCornerRadius;
        public int SearchCornerRadius
        {
            get
            {
                return this.searchCornerRadius;
            }set
            {
                if (this.searchCornerRadius != value)
                {
                    this.searchCornerRadius = value;
                    OnPropertyChanged("SearchCornerRadius");

                }
            }
        }
        
        private Color clearIconColor;
        public Color ClearIconColor { 
            get
            {
                return this.clearIconColor;
            }
                set
            {
                if (this.clearIconColor != value)
                {
                    this.clearIconColor = value;
                    OnPropertyChanged("ClearIconColor");
                }
            }
        }


        /// <summary>
        /// True only while the keyword is non-empty; OnTextChangedCommand keeps it in sync.
        /// </summary>
        private bool isVisibleClear;
        public bool IsVisibleClear
        {
            get
            {
                return this.isVisibleClear;
            }set
            {
                if (this.isVisibleClear != value)
                {
                    this.isVisibleClear = value;
                    OnPropertyChanged("IsVisibleClear");
                }
            }
        }


        /// <summary>
        /// Each search replaces the whole collection through the private setter, while an empty
        /// keyword empties the current collection in place.
        /// </summary>
        private ObservableCollection<Knowl> knowls;
        public ObservableCollection<Knowl> Knowls
        {
            get { return knowls; }
            private set
            {
                if (knowls != value)
                {
                    knowls = value;
                    OnPropertyChanged("Knowls");
                }
            }
        }

        private SQliteDatabase dbSqlite;


        public ICommand KnowlPictureCommand { get; set; }

        public ICommand KnowlShareCommand { get; set; }

        public ICommand KnowlCopyCommand { get; set; }

        public ICommand ItemTappedCommand { get; set; }

        public ICommand SearchClearCommand { get; set; }

        public ICommand TextChangedCommand { get; set; }

        public SearchViewModel()
        {
            //实例化数据库
            dbSqlite = new SQliteDatabase();
            // Assigned to the backing field directly, so no change notification is raised during
            // construction.
            knowls = new ObservableCollection<Knowl>();

            //事件初始化
            KnowlPictureCommand = new Command<Knowl>(OnKnowlPictureCommand);
            KnowlShareCommand = new Command<Knowl>(OnKnowlShareCommand);
            KnowlCopyCommand = new Command<Knowl>(OnKnowlCopyCommand);
            ItemTappedCommand = new Command<Knowl>(OnItemTappedCommand);
            SearchClearCommand = new Command(OnSearchClearCommand);
            TextChangedCommand = new Command(OnTextChangedCommand);
        }



        /// <summary>
        /// Turns the clear icon orange-red for 150 ms, then empties the keyword. This handler does
        /// not clear the results or hide the button itself; OnTextChangedCommand does that when it
        /// sees the empty keyword.
        /// </summary>
        async void OnSearchClearCommand()
        {
            ClearIconColor = Color.OrangeRed;

            await Task.Delay(150);

            ClearIconColor = Color.Black;

            KeywordName = "";


        }


        /// <summary>
        /// An empty keyword empties the list and hides the clear button without querying the
        /// database. A null keyword does not match "" and goes on to the query.
        /// </summary>
        void OnTextChangedCommand()
        {

            if(KeywordName == "")
            {
                Knowls.Clear();
                IsVisibleClear = false;
                return;
            }
            IsVisibleClear = true;

            // The keyword is upper-cased before the query. Each search asks for the current type
            // (Global.TypeID) with Global.DefaultSort and replaces the whole collection, so earlier
            // results are dropped.
            Knowls = dbSqlite.SearchKnowledges(KeywordName.ToUpper(), Global.TypeID, Global.DefaultSort);
        }


        /// <summary>
        /// A description showing 2 lines expands to 99 lines with a tinted background. Any other
        /// value collapses back to 2 lines on white, so the first tap on an item that is not at 2
        /// lines collapses it.
        /// </summary>
        void OnItemTappedCommand(Knowl knowl)
        {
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

        async void OnKnowlPictureCommand(Knowl knowl)
        {
            await PopupNavigation.Instance.PushAsync(new KnowlImagePage(knowl));
        }

        /// <summary>
        /// Dims the share text for 150 ms as press feedback, then passes DataDesc to ShareData.
        /// </summary>
        async void OnKnowlShareCommand(Knowl knowl)
        {
            knowl.KnowlShareTextColor = Color.FromHex("#b8b8b7");

            await Task.Delay(150);

            knowl.KnowlShareTextColor = Color.FromHex("#30302f");

            ShareData shareData = new ShareData();
            shareData.ShareText(knowl.DataDesc);
        }

        async void OnKnowlCopyCommand(Knowl knowl)
        {
            knowl.KnowlCopyTextColor = Color.FromHex("#b8b8b7");

            await Task.Delay(150);

            knowl.KnowlCopyTextColor = Color.FromHex("#30302f");

            // The confirmation toast appears only after the clipboard write has completed.
            await Clipboard.SetTextAsync(knowl.DataDesc);
            UserToast.XFToast("复制成功");

        }


    }
}
