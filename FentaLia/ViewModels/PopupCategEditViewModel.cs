/*
 * Renames one category from a popup. Confirm rejects an empty name, then counts rows with the same
 * name among this user's categories of the same type, excluding the category itself: type 1 is
 * scoped by user name, other types by user name and job number. If none match, it writes the new
 * name and update time through SQliteDatabase and updates the passed Categ so its holder sees the
 * new name. Close flashes the icon colour and closes the popup.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using FentaLia.Models;
using FentaLia.ViewModels;
using FentaLia.Views;
using FentaLia.AppClass;
using FentaLia.Services;

namespace FentaLia.ViewModels
{
    class PopupCategEditViewModel : BaseViewModel
    {
        string name;
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public System.Windows.Input.ICommand CategoryEditCloseCommand { get; set; }
        public System.Windows.Input.ICommand CategoryEditConfirmCommand { get; set; }

        Color closeIconColor;
        public Color CloseIconColor
        {
            get { return closeIconColor; }
            set
            {
                if (closeIconColor != value)
                {
                    closeIconColor = value;
                    OnPropertyChanged("CloseIconColor");
                }
            }
        }

        /// <summary>
        /// Created per popup; used by the confirm handler for both the duplicate count and the
        /// update.
        /// </summary>
        readonly SQliteDatabase dbSqlite;
        public PopupCategEditViewModel(Categ categ)
        {
            // Assigned to the field, not the property, so no change notification is raised during
            // construction.
            closeIconColor = Color.White;
            dbSqlite = new SQliteDatabase();
            Name = categ.Name;
            CategoryEditCloseCommand = new Command(OnCategoryEditCloseCommand);
            CategoryEditConfirmCommand = new Command(() => OnCategoryEditConfirmCommand(categ));
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal, e.g. it's becomes
        /// it''s.
        /// </summary>
        static string SqlText(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        void OnCategoryEditConfirmCommand(Categ categ)
        {
            if (Name == null || Name == "")
            {
                UserToast.RgToast("请输入名称");
                return;
            }

            var findsql = "select count(0) from category where name='" + SqlText(Name) + "'";
            if (Global.TypeID == 1)
            {
                // unique_id<> excludes the edited category, so saving it under its current name is
                // not flagged as a duplicate.
                findsql = findsql + " and user_name='" + SqlText(Global.UserName) + "' and type_id=1 and unique_id<>'" + SqlText(categ.UniqueID) + "'";
            }
            else
            {
                findsql = findsql + " and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2 and unique_id<>'" + SqlText(categ.UniqueID) + "'";
            }
            if (dbSqlite.IsFindRsCount(findsql) > 0)
            {
                UserToast.RgToast("此名称已经存在");
                return;
            }

            // Only UniqueID, Name and UpdateTime are set on the record handed to EditCategoryData.
            var edit_category = new Category();

            edit_category.UniqueID = categ.UniqueID;
            edit_category.Name = Name;
            edit_category.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            dbSqlite.EditCategoryData(edit_category);
            
            // Updates the caller's Categ after the database write.
            categ.Name = Name;
            PopupNavigation.Instance.PopAsync(true);
            UserToast.RgToast("修改成功");
        }

        async void OnCategoryEditCloseCommand()
        {
            // Darkens the close icon for 150 ms as press feedback before the popup closes.
            CloseIconColor = Color.FromHex("#696868");
            await Task.Delay(150);
            CloseIconColor = Color.White;

            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
