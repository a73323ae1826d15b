/*
 * Provides the popup for adding a category: it checks that a name was entered and that it is not
 * already used in the local SQLite table for the current user, then inserts a Category row. After
 * the insert it closes the popup and appends a matching Categ to the collection the caller passed
 * in. It then broadcasts Global.NewShowCategList through MessagingCenter. The close command
 * flashes the close icon before popping the popup.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
    partial class PopupCategNewViewModel : BaseViewModel
    {
        private string name;
        private ObservableCollection<Categ> _categorys;

        /// <summary>
        /// Each instance opens its own SQliteDatabase helper, used for both the duplicate count and
        /// the insert.
        /// </summary>
        private SQliteDatabase dbSqlite = new SQliteDatabase();

        public int ID { get; set; }

        public string Name
        {
            get => name;
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private Color closeIconColor;
        public Color CloseIconColor
        {
            get => closeIconColor;
            set
            {
                if (closeIconColor != value)
                {
                    closeIconColor = value;
                    OnPropertyChanged("CloseIconColor");
                }
            }
        }

        public ICommand CategoryNewCloseCommand { get; set; }
        public ICommand CategoryNewConfirmCommand { get; set; }

        public PopupCategNewViewModel(ObservableCollection<Categ> categorys)
        {
            closeIconColor = Color.White;

            _categorys = categorys;
            CategoryNewCloseCommand = new Command(OnCategoryNewCloseCommand);
            CategoryNewConfirmCommand = new Command(OnCategoryNewConfirmCommand);
        }

        private async void OnCategoryNewCloseCommand()
        {
            // Tap feedback: the icon turns grey for 150 ms and returns to white before the popup
            // is popped.
            CloseIconColor = Color.FromHex("#696868");
            await Task.Delay(150);

            CloseIconColor = Color.White;
            await PopupNavigation.Instance.PopAsync();
        }

        private static string SqlQuote(string value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal, for
            // example O'Neil becomes O''Neil.
            return value?.Replace("'", "''");
        }

        private async void OnCategoryNewConfirmCommand()
        {
            // A name made only of spaces passes this check.
            if (Name == null || Name == "")
            {
                UserToast.RgToast("请输入名称");
                return;
            }

            // The duplicate check is scoped by account type: for TypeID 1 it matches name, user
            // name and type_id=1; otherwise it also matches the job number and uses type_id=2.
            string getRsCountSql = "select count(0) from category where name='" + SqlQuote(Name) + "'";
            if (Global.TypeID == 1)
            {
                getRsCountSql += " and user_name='" + SqlQuote(Global.UserName) + "' and type_id=1";
            }
            else
            {
                getRsCountSql += " and user_name='" + SqlQuote(Global.UserName) + "' and job_num='" + SqlQuote(Global.JobNum) + "' and type_id=2 ";
            }

            if (dbSqlite.IsFindRsCount(getRsCountSql) > 0)
            {
                UserToast.RgToast("此名称已经存在");
                return;
            }

            // The unique ID is a 17-digit millisecond timestamp followed by Global.GetRandomNum(),
            // and the same value is given to both the stored row and the in-memory Categ.
            string uniqueID = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Global.GetRandomNum();
            string currentDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            Category category = new Category();
            category.UniqueID = uniqueID;
            category.Name = Name;
            category.UserName = Global.UserName;
            category.JobNum = Global.JobNum;
            category.TypeID = Global.TypeID;
            category.CreateTime = currentDateTime;
            category.UpdateTime = currentDateTime;

            dbSqlite.NewCategoryData(category);

            // The popup closes before the collection is updated, so the new item appears in the
            // caller's ObservableCollection after the popup is gone.
            await PopupNavigation.Instance.PopAsync(true);

            Categ newCateg = new Categ();
            newCateg.UniqueID = uniqueID;
            newCateg.Name = Name;
            _categorys.Add(newCateg);

            // A new PopupCategoryNewPage serves only as the message sender; subscribers are
            // matched on Global.NewShowCategList.
            MessagingCenter.Send(new PopupCategoryNewPage(), Global.NewShowCategList);

            UserToast.RgToast("新增成功");
        }
    }
}
