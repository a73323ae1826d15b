/*
 * Edits one existing knowledge record. The constructor copies the record's title and description
 * and shows its picture or a placeholder. It then loads the categories for Global.TypeID from the
 * local SQLite database and preselects the record's category. Commands let the user pick or clear
 * a picture, both of which set UpdateFlag, and choose a category, which only sets
 * CategoryUniqueID. Saving validates the fields, writes a Knowledge object through
 * EditKnowledgeData with the picture flag and path, and closes the page. It then copies the edits
 * back onto the Knowl passed in, so the caller's object shows them.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.IO;
using System.Threading.Tasks;
using FentaLia.AppClass;
using FentaLia.Models;

namespace FentaLia.ViewModels
{
    class KnowlEditViewModel : BaseViewModel
    {
        private string name;
        private string dataDesc;
        private ImageSource imgSource;
        private Color clearTextColor;
        private string showTypeTitle;
        private string showCategTitle;
        private Categ categSelectedItem;
        private int typeID;
        private ObservableCollection<Categ> categorys;
        private SQliteDatabase dbSqlite;

        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public string DataDesc
        {
            get { return dataDesc; }
            set
            {
                if (dataDesc != value)
                {
                    dataDesc = value;
                    OnPropertyChanged(nameof(DataDesc));
                }
            }
        }

        /// <summary>
        /// Both picking and clearing a picture set this flag. Together with PicPath it tells save
        /// which case applies: true with no path means the picture was removed, and false leaves
        /// the knowl's picture fields untouched.
        /// </summary>
        private bool UpdateFlag { get; set; }
        private string PicPath { get; set; }
        private string ExtName { get; set; }
        /// <summary>
        /// Holds the whole content of the picked file. It stays null when no picture was picked in
        /// this session, and it is sent as Pic on every save.
        /// </summary>
        private byte[] BytePic { get; set; }
        public ImageSource ImgSource
        {
            get { return imgSource; }
            set
            {
                if (imgSource != value)
                {
                    imgSource = value;
                    OnPropertyChanged(nameof(ImgSource));
                }
            }
        }

        public Color ClearTextColor
        {
            get { return clearTextColor; }
            set
            {
                if (clearTextColor != value)
                {
                    clearTextColor = value;
                    OnPropertyChanged(nameof(ClearTextColor));
                }
            }
        }

        public string ShowTypeTitle
        {
            get { return showTypeTitle; }
            set
            {
                if (showTypeTitle != value)
                {
                    showTypeTitle = value;
                    OnPropertyChanged(nameof(ShowTypeTitle));
                }
            }
        }

        public string ShowCategTitle
        {
            get { return showCategTitle; }
            set
            {
                if (showCategTitle != value)
                {
                    showCategTitle = value;
                    OnPropertyChanged(nameof(ShowCategTitle));
                }
            }
        }

        public Categ CategSelectedItem
        {
            get { return categSelectedItem; }
            set
            {
                if (categSelectedItem != value)
                {
                    categSelectedItem = value;
                    OnPropertyChanged(nameof(CategSelectedItem));                    
                }
            }
        }

        public int TypeID
        {
            get { return typeID; }
            set
            {
                if (typeID != value)
                {
                    typeID = value;
                    OnPropertyChanged(nameof(TypeID));
                }
            }
        }

        public string CategoryUniqueID { get; set; }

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

        public ICommand SelectKnowlPicCommand { get; set; }
        public ICommand ClearKnowlPicCommand { get; set; }
        public ICommand SelectedCategChangedCommand { get; set; }
        public ICommand SaveKnowlCommand { get; set; }

        public KnowlEditViewModel(Knowl knowl)
        {
            // Set on the field directly, because no handler can be attached to PropertyChanged yet
            // during construction.
            clearTextColor = Color.FromHex("#2070b4");

            dbSqlite = new SQliteDatabase();

            Name = knowl.Name;
            DataDesc = knowl.DataDesc;

            if (!knowl.IsKnowlPic)
            {
                // A knowl without a picture shows the add_pic.png placeholder. The string converts
                // implicitly to an ImageSource.
                ImgSource = "add_pic.png";
            }
            else
            {
                ImgSource = knowl.ImgSource;
            }

            // Categorys must be loaded before the index lookup below, which scans it.
            LoadCategCollections(Global.TypeID);

            int nSelectedIndex = GetCategorySelectedIndex(knowl.CategoryUniqueID);
            // A result of -1 means no loaded category has the record's id. CategoryUniqueID then
            // stays null, so save refuses until the user picks a category.
            if (nSelectedIndex == -1)
            {
                ShowCategTitle = "选择分类";
            }
            else
            {
                CategSelectedItem = Categorys[nSelectedIndex];
                ShowCategTitle = CategSelectedItem.Name;
                CategoryUniqueID = CategSelectedItem.UniqueID;
            }

            SelectKnowlPicCommand = new Command(OnSelectKnowlPicCommand);
            ClearKnowlPicCommand = new Command(OnClearKnowlPicCommand);
            SelectedCategChangedCommand = new Command<Categ>(OnSelectedCategChangedCommand);
            // The lambda captures knowl, so the save can read its UniqueID and write the edits
            // back onto it.
            SaveKnowlCommand = new Command(() => {
                OnSaveKnowlCommand(knowl);
            });
        }

        /// <summary>
        /// Scans the list in order and returns the first index whose UniqueID equals the argument,
        /// or -1 when none match or the list is empty. For example, with UniqueIDs ["a","b"] and
        /// "b" it returns 1.
        /// </summary>
        private int GetCategorySelectedIndex(string categoryUniqueID)
        {
            int nSelectedIndex = -1;
            for (int i = 0; i < Categorys.Count; i++)
            {
                if (categoryUniqueID == Categorys[i].UniqueID)
                {
                    nSelectedIndex = i;
                    break;
                }
            }
            return nSelectedIndex;
        }

        //选择知识图片
        private async void OnSelectKnowlPicCommand()
        {
            // A null result means the user cancelled. The picture picked before, if any, stays.
            FileResult photo = await MediaPicker.PickPhotoAsync();

            if (photo == null)
            {
                return;
            }
                       
            PicPath = photo.FullPath;
            
            // The file is read fully into memory before the preview changes. If reading throws,
            // ImgSource, ExtName and UpdateFlag keep their previous values.
            BytePic = File.ReadAllBytes(PicPath);
            ImgSource = PicPath;
            // ExtName is the text after the last dot, for example "photo.jpg" gives "jpg".
            ExtName = Path.GetExtension(photo.FileName).TrimStart('.');
            // Marks the picture as changed, so save passes the new path and bytes on.
            UpdateFlag = true;
        }

        private async void OnClearKnowlPicCommand()
        {
            ClearTextColor = Color.FromHex("#c7d4e0");
            await Task.Delay(150);
            ClearTextColor = Color.FromHex("#2070b4");

            // A null PicPath with UpdateFlag true tells save to drop the picture and set the
            // record to no_pic.png.
            PicPath = null;
            ImgSource = "add_pic.png";
            UpdateFlag = true;
        }

        private async void OnSaveKnowlCommand(Knowl knowl)
        {
            // Validation stops at the first missing field with a toast. A category must have been
            // preselected or chosen.
            if (Name == null || Name == "")
            {
                Services.UserToast.XFToast("请输入标题!");
                return;
            }

            if (DataDesc == null || DataDesc == "")
            {
                Services.UserToast.XFToast("请输入描述!");
                return;
            }
            
            if (CategoryUniqueID == null || CategoryUniqueID == "")
            {
                Services.UserToast.XFToast("请选择分类!");
                return;
            }

            Knowledge objKnowledge = new Knowledge();
            objKnowledge.UniqueID = knowl.UniqueID;
            objKnowledge.Name = Name;
            objKnowledge.DataDesc = DataDesc;
            objKnowledge.Pic = BytePic;
            objKnowledge.ExtName = ExtName;
            objKnowledge.NamePYCode = PYCharLib.GetChineseSpell(Name);
            objKnowledge.DescPYCode = PYCharLib.GetChineseSpell(DataDesc);
            objKnowledge.CategoryUniqueID = CategoryUniqueID;
            // Local time as 24-hour year-month-day hour:minute:second text.
            objKnowledge.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // The database write happens before the page closes, and the knowl is updated only
            // after navigation completes.
            dbSqlite.EditKnowledgeData(objKnowledge, UpdateFlag, PicPath);

            await Application.Current.MainPage.Navigation.PopAsync();

            knowl.Name = Name;
            knowl.DataDesc = dataDesc;
            knowl.CategoryUniqueID = CategoryUniqueID;
            knowl.OperFlag = true;

            // Without a picture change, the knowl keeps its old picture fields.
            if (UpdateFlag)
            {
                if (PicPath == null || PicPath == "")
                {
                    knowl.ImgSource = "no_pic.png";                    
                    knowl.IsKnowlPic = false;
                    knowl.Pic = null;
                    knowl.ExtName = "";
                }
                else
                {
                    knowl.ImgSource = PicPath;                    
                    knowl.IsKnowlPic = true;
                    knowl.Pic = BytePic;
                    knowl.ExtName = ExtName;
                }
            }
            
            Services.UserToast.XFToast("修改成功");            
        }

        private void LoadCategCollections(int typeID)
        {
            // The empty collection is replaced at once by the query result, and the constructor's
            // index lookup scans that result.
            Categorys = new ObservableCollection<Categ>();
            Categorys = dbSqlite.QueryCategorys(typeID);
        }

        /// <summary>
        /// Only the id used for saving changes here; CategSelectedItem and ShowCategTitle are not
        /// updated.
        /// </summary>
        private void OnSelectedCategChangedCommand(Categ categ)
        {
            CategoryUniqueID = categ.UniqueID;
        }
    }
}
