/*
 * Shows a three-item popup menu (edit, delete, cancel) for one category and runs the chosen
 * action. The tap command branches on the item's ID string. Delete removes rows from the local
 * SQLite store. When sync is on, it also flags the matching rows on the server database. After a
 * confirmed delete, it removes the category from the list the caller passed in and sends a message
 * so other views refresh. Every branch except a blocked delete ends by popping the popup.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using FentaLia.Services;
using FentaLia.AppClass;
using FentaLia.Models;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using FentaLia.Views;
using System.Threading.Tasks;
using System;

namespace FentaLia.ViewModels
{
    /// <summary>
    /// Holds the category being acted on and the caller's collection, so a delete can update the
    /// caller's list directly.
    /// </summary>
    class CateLongMenuViewModel
    {
        /// <summary>
        /// One buffer shared by every query. Each step overwrites it before executing, so
        /// statements must run in the order written.
        /// </summary>
        private string strSQL;
        private Categ _categ;
        /// <summary>
        /// The same collection instance the caller passed in. Removing from it updates whatever is
        /// bound to it.
        /// </summary>
        private ObservableCollection<Categ> _categorys;
        /// <summary>
        /// Used only for the sync updates through RunCommand, while all local reads and deletes go
        /// through dbSqlite.
        /// </summary>
        private Database dbSQL;
        /// <summary>
        /// Passed to UserToast.RgToast for the warning shown when a category still has knowledge
        /// entries.
        /// </summary>
        private PopToastStyle toastStyle;
        private SQliteDatabase dbSqlite;
        /// <summary>
        /// 菜单项命令
        /// </summary>
        public ICommand CateMenuItemTapCommand { get; set; }
        /// <summary>
        /// 菜单集合
        /// </summary>
        public List<CateMenuItem> CateMenuItems { get; set; }
        /// <summary>
        /// 知识菜单构造
        /// </summary>
        public CateLongMenuViewModel(ObservableCollection<Categ> categorys, Categ categ)
        {
            dbSQL = new Database();
            toastStyle = new PopToastStyle();
            dbSqlite = new SQliteDatabase();
            _categorys = categorys;
            _categ = categ;
            toastStyle.BackgroundColor = Color.White;
            toastStyle.BorderColor = Color.FromHex("#f0eeee");
            toastStyle.TextColor = Color.FromHex("#393838");
            toastStyle.WidthRequest = 220;
            toastStyle.CornerRadius = 15;
            // Populates CateMenuItems inside the constructor, so the list is ready before the view
            // binds to it.
            CreateCateMenuItem();
            CateMenuItemTapCommand = new Command<CateMenuItem>(OnCateMenuItemTapCommand);
        }
        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal, for example
            // O'Neil becomes O''Neil. A null stays null, and string concatenation then contributes
            // an empty string.
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// 菜单项命令
        /// </summary>
        /// <param name="cateMenuItem"></param>
        private async void OnCateMenuItemTapCommand(CateMenuItem cateMenuItem)
        {
            //效果
            cateMenuItem.CateMenuItemBgColor = Color.FromHex("#dedede");
            // Holds the grey highlight for 150 ms before restoring white, giving visible tap
            // feedback.
            await Task.Delay(150);
            cateMenuItem.CateMenuItemBgColor = Color.White;
            //编辑类别
            if (cateMenuItem.ID == "1")
            {
                // Closes this menu popup first, then opens the edit popup for the same category.
                await PopupNavigation.Instance.PopAsync(true);
                await PopupNavigation.Instance.PushAsync(new PopupCategoryEditPage(_categ), true);
            }
            //删除类别
            if (cateMenuItem.ID == "2")
            {
                bool answer;
                // When CategoryDelMode is false, only an empty category may be deleted and its
                // knowledge rows are left alone.
                if (!Global.CategoryDelMode) //只删除类别
                {
                    // Counts this category's knowledge rows for the current user. TypeID 1 filters
                    // by user name and type_id=1. Any other TypeID also filters by job number and
                    // uses type_id=2, the same split as every query below.
                    strSQL = "select count(0) from knowledge where category_unique_id='" + SqlText(_categ.UniqueID) + "'";
                    if (Global.TypeID == 1)
                        strSQL += " and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                    else
                        strSQL += " and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                    // With one or more entries the method returns before confirming and before
                    // PopAsync, so the menu stays open.
                    if (dbSqlite.IsFindRsCount(strSQL) > 0)
                    {
                        UserToast.RgToast("请先删除此分类的所有知识", toastStyle);
                        return;
                    }
                    // The user confirms here, and the result decides both the delete and the list
                    // refresh further down.
                    answer = await App.Current.MainPage.DisplayAlert("提示", "您确认要删除此分类吗?", "确认", "取消");
                    if (answer)
                    {
                        if (Global.TypeID == 1)
                            strSQL = "delete from category where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                        else
                            strSQL = "delete from category where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                        // Removes the category row from the local SQLite store.
                        dbSqlite.ExecuteSQL(strSQL);

                        // Only when SynSwitch is "1". The server rows are not deleted but marked
                        // oper_flag=1 with an update_time.
                        if (Global.SynSwitch == "1")
                        {
                            // Local time formatted as year-month-day hour:minute:second, and the
                            // same value is stamped on each row flagged in this action.
                            string reqTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (Global.TypeID == 1)
                                strSQL = "update category set oper_flag=1,update_time='" + reqTime + "' where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                            else
                                strSQL = "update category set oper_flag=1,update_time='" + reqTime + "' where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                            dbSQL.RunCommand(strSQL);
                        }
                    }
                }
                else //类别和知识都删除
                {
                    // When CategoryDelMode is true, the category is deleted together with all its
                    // knowledge entries after a single confirmation.
                    answer = await App.Current.MainPage.DisplayAlert("提示", "此分类下所有知识将被一起删除,您确认要删除此分类吗?", "确认", "取消");
                    if (answer)
                    {
                        if (Global.TypeID == 1)
                        {
                            // Knowledge rows are deleted before their category, using the same
                            // user and type filters.
                            strSQL = "delete from knowledge where category_unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                            dbSqlite.ExecuteSQL(strSQL);
                            strSQL = "delete from category where unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                            dbSqlite.ExecuteSQL(strSQL);
                        }
                        else
                        {
                            strSQL = "delete from knowledge where category_unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                            dbSqlite.ExecuteSQL(strSQL);
                            strSQL = "delete from category where unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                            dbSqlite.ExecuteSQL(strSQL);
                        }

                        if (Global.SynSwitch == "1")
                        {
                            string reqTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (Global.TypeID == 1)
                            {
                                // On the server, knowledge rows are flagged before the category,
                                // mirroring the local delete order.
                                strSQL = "update knowledge set oper_flag=1,update_time='" + reqTime + "' where category_unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                                dbSQL.RunCommand(strSQL);
                                strSQL = "update category set oper_flag=1,update_time='" + reqTime + "' where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and type_id=1";
                                dbSQL.RunCommand(strSQL);
                            }
                            else
                            {
                                strSQL = "update knowledge set oper_flag=1,update_time='" + reqTime + "' where category_unique_id='" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                                dbSQL.RunCommand(strSQL);
                                strSQL = "update category set oper_flag=1,update_time='" + reqTime + "' where unique_id= '" + SqlText(_categ.UniqueID) + "' and user_name='" + SqlText(Global.UserName) + "' and job_num='" + SqlText(Global.JobNum) + "' and type_id=2";
                                dbSQL.RunCommand(strSQL);
                            }
                        }
                    }
                }
                //刷新分类列表
                if (answer)
                {
                    // Runs only on confirmation, removing the category from the caller's
                    // collection and then broadcasting Global.DelShowCategList.
                    _categorys.Remove(_categ);
                    MessagingCenter.Send(new CateLongMenu(), Global.DelShowCategList);
                }
                // Closes the menu whether the user confirmed or cancelled.
                await PopupNavigation.Instance.PopAsync(true);
            }
            //关闭菜单
            if (cateMenuItem.ID == "3")
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
        /// <summary>
        /// 创建菜单集合
        /// </summary>
        private void CreateCateMenuItem()
        {
            // The ID strings "1", "2" and "3" are the values OnCateMenuItemTapCommand matches, so
            // changing one here requires changing it there.
            CateMenuItems = new List<CateMenuItem>()
            {

                new CateMenuItem()
                {
                    ID = "1",
                    ItemName = "编辑"
                },
                new CateMenuItem()
                {
                    ID = "2",
                    ItemName = "删除"
                },
                new CateMenuItem()
                {
                    ID = "3",
                    ItemName = "取消"
                }
            };
        }
    }
}
