/*
 * Backs the page for entering a new knowledge item: a title, a description, an optional picture
 * from the photo library, and a category chosen from those stored for the current Global.TypeID.
 * The constructor loads the categories and, when Global.CurCategUniqueID is set, preselects that
 * category. Saving first validates the inputs and writes a Knowledge row through SQliteDatabase.
 * It then pops the page and appends a matching Knowl to the caller's collection, so the list shows
 * the new item at once. Finally it notifies listeners through MessagingCenter and resets the form.
 * PicPath decides whether a picture is saved; BytePic and ExtName are only read when PicPath is
 * set.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using FentaLia.Models;
using FentaLia.AppClass;
using FentaLia.Services;
using FentaLia.Views;

namespace FentaLia.ViewModels
{
    class KnowlNewViewModel : BaseViewModel
    {
        private string name;
        private string dataDesc;
        private ImageSource imgSource;
        private Color clearTextColor;
        private string showCategTitle;
        private Categ categSelectedItem;
        private int typeID;
        private ObservableCollection<Categ> categorys;
        /// <summary>
        /// Holds the caller's collection itself, not a copy; adding to it after a save updates the
        /// list that opened this page.
        /// </summary>
        private ObservableCollection<Knowl> _knowls;
        private SQliteDatabase dbSqlite;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        public string DataDesc
        {
            get
            {
                return dataDesc;
            }
            set
            {
                if (dataDesc != value)
                {
                    dataDesc = value;
                    OnPropertyChanged("DataDesc");
                }
            }
        }
        /// <summary>
        /// Non-empty only while a picked picture is in use; cleared by the clear command and after
        /// saving.
        /// </summary>
        private string PicPath { get; set; }
        private string ExtName { get; set; }
        /// <summary>
        /// Bytes read when the picture was picked; clearing leaves them in place, which does no
        /// harm because saving checks PicPath before using them.
        /// </summary>
        private byte[] BytePic { get; set; }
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
        public Color ClearTextColor
        {
            get
            {
                return clearTextColor;
            }
            set
            {
                if (clearTextColor != value)
                {
                    clearTextColor = value;
                    OnPropertyChanged("ClearTextColor");
                }
            }
        }
        public string ShowCategTitle
        {
            get
            {
                return showCategTitle;
            }
            set
            {
                if (showCategTitle != value)
                {
                    showCategTitle = value;
                    OnPropertyChanged("ShowCategTitle");
                }
            }
        }
        public Categ CategSelectedItem
        {
            get
            {
                return categSelectedItem;
            }
            set
            {
                if (categSelectedItem != value)
                {
                    categSelectedItem = value;
                    OnPropertyChanged("CategSelectedItem");
                }
            }
        }
        public int TypeID
        {
            get
            {
                return typeID;
            }
            set
            {
                if (typeID != value)
                {
                    typeID = value;
                    OnPropertyChanged("TypeID");
                }
            }
        }
        /// <summary>
        /// ID of the chosen category; saving validates and stores it, and it is not reset after a
        /// save, so the next item defaults to the same category.
        /// </summary>
        public string CategoryUniqueID { get; set; }
        public ObservableCollection<Categ> Categorys
        {
            get
            {
                return categorys;
            }
            private set
            {
                if (categorys != value)
                {
                    categorys = value;
                    OnPropertyChanged("Categorys");
                }
            }
        }

        public ICommand SelectKnowlPicCommand { get; set; }        
        public ICommand ClearKnowlPicCommand { get; set; }
        public ICommand SelectedTypeChangedCommand { get; set; }
        public ICommand SelectedCategChangedCommand { get; set; }
        public ICommand SaveKnowlCommand { get; set; }

        public KnowlNewViewModel(ObservableCollection<Knowl> knowls)
        {
            //设置初始化时的颜色
            clearTextColor = Color.FromHex("#2070b4");

            dbSqlite = new SQliteDatabase();

            //获取类的集合
            _knowls = knowls;

            //初始化时进入图片为空的默认状态
            ImgSource = "add_pic.png";

            //加载分类集合
            LoadCategCollections(Global.TypeID);

            //加载上次录入的类，分类的名称
            if (Global.CurCategUniqueID == null || Global.CurCategUniqueID == "")
            {
                ShowCategTitle = "选择分类";
            }
            else
            {
                // When the remembered ID is not in the list, the index falls back to 0 and the
                // first category is preselected; Categorys must then hold at least one item for
                // the indexing below.
                int index = GetCategorySelectedIndex(Global.CurCategUniqueID);

                // Setting all three keeps the picker selection, its title and the ID used for
                // saving in agreement.
                CategSelectedItem = Categorys[index];
                ShowCategTitle = CategSelectedItem.Name;
                CategoryUniqueID = CategSelectedItem.UniqueID;
            }

            SelectKnowlPicCommand = new Command(OnSelectKnowlPicCommand);
            ClearKnowlPicCommand = new Command(OnClearKnowlPicCommand);
            // The picker passes the chosen Categ as the command parameter.
            SelectedCategChangedCommand = new Command<Categ>(OnSelectedCategChangedCommand);
            SaveKnowlCommand = new Command(OnSaveKnowlCommand);
        }

        //计算选中时分类的索引值
        private int GetCategorySelectedIndex(string categoryUniqueID)
        {
            // Starts at 0, so an unmatched ID yields the first index rather than -1.
            int index = 0;
            for(int i = 0; i<Categorys.Count; i++)
            {
                if (categoryUniqueID == Categorys[i].UniqueID)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        private async void OnSelectKnowlPicCommand()
        {
            // PickPhotoAsync returns null when the user cancels, which leaves the current picture
            // unchanged.
            var result = await MediaPicker.PickPhotoAsync();
            if (result == null)
            {
                return;
            }

            // Files at or above Global.UploadPicSize, the same figure shown in the message, are
            // rejected without changing the current picture.
            if (FuncMod.GetFileSize(result.FullPath) >= Global.UploadPicSize)
            {
                UserToast.XFToast("图片不能大于" + Global.UploadPicSize.ToString() + "M");
                return;
            }

            PicPath = result.FullPath;
            // The whole file is read now, so saving uses these bytes rather than reopening the
            // path.
            BytePic = File.ReadAllBytes(PicPath);

            ImgSource = PicPath;
            // Stores the extension without its dot and keeps its case, e.g. "photo.JPG" gives
            // "JPG".
            ExtName = Path.GetExtension(result.FileName).TrimStart('.');
        }

        private async void OnClearKnowlPicCommand()
        {
            // Brief colour flash as tap feedback before the form returns to the placeholder
            // picture.
            ClearTextColor = Color.FromHex("#c7d4e0");
            await Task.Delay(150);
            ClearTextColor = Color.FromHex("#2070b4");
            PicPath = null;
            ImgSource = "add_pic.png";
        }

        private async void OnSaveKnowlCommand()
        {

            // Checks run in the order title, description, category; only the first missing one is
            // reported.
            if(Name ==null || Name == "")
            {
                UserToast.XFToast("请输入标题");
                return;
            }
            if (DataDesc == null || DataDesc == "")
            {
                UserToast.XFToast("请输入描述");
                return;
            }
            if( CategoryUniqueID== null || CategoryUniqueID == "")
            {
                UserToast.XFToast("请选择分类");
                return;
            }            

            // Unique ID is a 17-digit timestamp down to milliseconds followed by
            // Global.GetRandomNum(), so two saves in the same millisecond differ only by the
            // random part.
            string uniqueID = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Global.GetRandomNum();
            // Creation and update times start equal for a new item.
            string currentDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            //先插入本地数据库
            Knowledge knowledge = new Knowledge();

            knowledge.UniqueID = uniqueID;
            knowledge.Name = Name;
            knowledge.DataDesc = DataDesc;

            // With no picture the row stores a null picture and an empty extension.
            if(PicPath == null || PicPath == "")
            {
                knowledge.Pic = null;
                knowledge.ExtName = "";
            }
            else
            {
                knowledge.Pic = BytePic;
                knowledge.ExtName = ExtName;
            }

            // Values from PYCharLib.GetChineseSpell for the title and description are stored
            // alongside the text.
            knowledge.NamePYCode = PYCharLib.GetChineseSpell(Name);
            knowledge.DescPYCode = PYCharLib.GetChineseSpell(DataDesc);
            knowledge.CategoryUniqueID = CategoryUniqueID;
            knowledge.UserName = Global.UserName;
            knowledge.JobNum = Global.JobNum;
            knowledge.TypeID = Global.TypeID;
            knowledge.CreateTime = currentDateTime;
            knowledge.UpdateTime = currentDateTime;
            
            // The row is written before the page is popped and the list is updated, so the list
            // only gains items after the database call has returned.
            dbSqlite.NewKnowledgeData(knowledge);

            // The page is popped before the in-memory list is updated; the rest of this method
            // still runs on this view model afterwards.
            await Application.Current.MainPage.Navigation.PopAsync();

            //再添加到集合中============================
            Knowl addKnowl = new Knowl();
            addKnowl.UniqueID = uniqueID;
            addKnowl.Name = Name;
            addKnowl.DataDesc = dataDesc;
            addKnowl.OperFlag = true;
            //编辑页按分类ID选中分类,图片预览读取的是图片数据
            addKnowl.CategoryUniqueID = CategoryUniqueID;
            addKnowl.Pic = knowledge.Pic;
            addKnowl.ExtName = knowledge.ExtName;

            if(PicPath == null || PicPath == "")
            {
                // Items without a picture get the placeholder and IsKnowlPic false; picked
                // pictures are shown straight from their original file path.
                addKnowl.ImgSource = "no_pic.png";
                addKnowl.IsKnowlPic = false;
            }
            else
            {
                addKnowl.ImgSource = PicPath;
                addKnowl.IsKnowlPic = true;
            }
            
            // Appending to the shared ObservableCollection raises its change notification for any
            // bound list.
            _knowls.Add(addKnowl);

            //告知MainViewModel，新增成功，为IsEmptyVisible赋值
            MessagingCenter.Send(new KnowlNewPage(), Global.ShowKnowlList);

            //清空文本，图片            
            Name = "";
            DataDesc = "";
            PicPath = null;
            // Resetting PicPath and the placeholder returns the form to its empty state, so a
            // following save without a new pick stores no picture.
            ImgSource = "add_pic.png";

            UserToast.XFToast("新增成功");
        }

        //加载分类集合
        private void LoadCategCollections(int typeID)
        {
            // The empty collection is replaced at once by the query result; both assignments go
            // through the notifying setter.
            Categorys = new ObservableCollection<Categ>();

            Categorys = dbSqlite.QueryCategorys(typeID);
        }

        private void OnSelectedCategChangedCommand(Categ categ)
        {
            // Only the ID used for saving changes here; ShowCategTitle and CategSelectedItem keep
            // their values. The parameter must be non-null.
            CategoryUniqueID = categ.UniqueID;
        }
    }
}
