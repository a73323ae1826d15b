/*
 * Backs the "My" page: it shows the user name, job number and expiry time taken from Global, and
 * opens renewal, management, password and settings screens from a fixed menu list. The constructor
 * builds the menu, disables its first two entries when the user grade is "0", wires the commands,
 * and subscribes to the payment-finished message so the expiry time is fetched again from the
 * server. Tapping a menu entry first flashes its background, then routes on the entry's ID.
 * Network-dependent entries check connectivity before navigating, and any exception is shown in an
 * alert.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Services;
using FentaLia.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace FentaLia.ViewModels
{
     internal partial class MyViewModel : BaseViewModel
     {
          private string expireTime;

          public string UserName { get; set; }
          public string JobNum { get; set; }

          /// <summary>
          /// The setter raises PropertyChanged only when the value differs, so a refresh that
          /// returns the same expiry string does not redraw the label.
          /// </summary>
          public string ExpireTime
          {
               get
               {
                    return expireTime;
               }
               set
               {
                    if (expireTime != value)
                    {
                         expireTime = value;
                         OnPropertyChanged(nameof(ExpireTime));
                    }
               }
          }

          private Color expireTimeTextColor;
          /// <summary>
          /// Text colour of the expiry label, switched briefly during a manual refresh to give tap
          /// feedback.
          /// </summary>
          public Color ExpireTimeTextColor
          {
               get
               {
                    return expireTimeTextColor;
               }
               set
               {
                    if (expireTimeTextColor != value)
                    {
                         expireTimeTextColor = value;
                         OnPropertyChanged(nameof(ExpireTimeTextColor));
                    }
               }
          }

          public ICommand UpdateExpireTimeCommand { get; set; }
          public ICommand MyItemTapCommand { get; set; }
          public ICommand RenewalCurrentJobNumCommand { get; set; }

          /// <summary>
          /// The constructor disables entries by position, so this list's order must stay the same
          /// as in CreateMyItem.
          /// </summary>
          public List<MyItem> MyItems { get; set; }

          public MyViewModel()
          {
               // Set on the field directly so no change event fires during construction;
               // OnUpdateExpireTimeCommand restores this same value.
               expireTimeTextColor = Color.FromHex("#30302f");

               Global.CurrentPayPage = "1";
               CreateMyItem();
               //工号类型为体验工号则 关闭 功能
               if (Global.CurrentUserGrade == "0")
                    {
                    // Positions 0 and 1 hold the entries with ID "1" and "2", the renewal and
                    // management items.
                    MyItems[0].IsItem = false;
                    MyItems[1].IsItem = false;
               }

               // UserName and JobNum are plain auto-properties, copied once here, and raise no
               // change notification if changed later.
               UserName = Global.UserName;
               JobNum = Global.JobNum;
               ExpireTime = Global.ExpireTime;

               UpdateExpireTimeCommand = new Command(OnUpdateExpireTimeCommand);
               MyItemTapCommand = new Command<MyItem>(OnMyItemTapCommand);
               RenewalCurrentJobNumCommand = new Command(OnRenewalCurrentJobNumCommand);

               // Runs whenever the PayedUpdateMy message is sent. It re-reads the expiry time for
               // the current user and job number, and on iOS it also sends PurchaseEnd.
               MessagingCenter.Subscribe<object>(this, Global.PayedUpdateMy, (sender) =>
               {
                    ExpireTime = FuncMod.GetServerExpireTime(UserName, JobNum);
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                         MessagingCenter.Send<object>(new object(), Global.PurchaseEnd);
                    }
               });
          }

          //更新工到期时间
          private async void OnUpdateExpireTimeCommand()
          {
               // The label shows #dedede for 150 ms, then returns to #30302f after the server
               // value arrives.
               ExpireTimeTextColor = Color.FromHex("#dedede");
               await Task.Delay(150);
               ExpireTime = FuncMod.GetServerExpireTime(UserName, JobNum);
               ExpireTimeTextColor = Color.FromHex("#30302f");
          }

          //显示支付菜单
          private async void OnRenewalCurrentJobNumCommand()
          {
               // Takes the user name and job number from Global, not from this view model's
               // copies, and hands them to the payment popup.
               JobNumItem jobNumItem = new JobNumItem();
               jobNumItem.JobNum = Global.JobNum;
               jobNumItem.UserName = Global.UserName;

               await PopupNavigation.Instance.PushAsync(new PayMenuPage(jobNumItem), true);
          }

          private async void OnMyItemTapCommand(MyItem myItem)
          {
               // Tap feedback: the background is #dedede for 150 ms, then white, before any
               // routing happens.
               myItem.MyItemBgColor = Color.FromHex("#dedede");
               await Task.Delay(150);
               myItem.MyItemBgColor = Color.White;

               try
               {
                    //工号续费
                    if (myItem.ID == "1")
                    {
                         // Without internet the tap only shows a toast and returns, leaving IsBusy
                         // untouched.
                         if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                         {
                              UserToast.RgToast("没有连接网络");
                              return;
                         }

                         // IsBusy is false while navigation is awaited and set back to true
                         // afterwards. The catch block also resets it if navigation throws.
                         myItem.IsBusy = false;
                         await Shell.Current.GoToAsync("JobNumRenewalPage");
                         myItem.IsBusy = true;
                    }

                    //工号管理
                    if (myItem.ID == "2")
                    {
                         if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                         {
                              UserToast.RgToast("没有连接网络");
                              return;
                         }

                         myItem.IsBusy = false;

                         //判断工号类型  如果为管理员账户则 显示密码认证页面
                         string url = Global.PostMainURL + "/member/ajax/jobnum_manage_limit_app.ashx?sid=" + Global.GetRandomSID();
                         string postStr = "user_name=" + Uri.EscapeDataString(Global.UserName);
                         // A reply of exactly "1" opens the authentication popup. Any other reply,
                         // including an empty one, goes straight to the management page.
                         string r = HttpHelper.HttpPost(url, postStr);
                         if (r == "1")
                         {
                              await PopupNavigation.Instance.PushAsync(new PopupAuthPage(), true);
                         }
                         else
                         {
                              await Shell.Current.GoToAsync("JobNumManagePage");
                         }
                         myItem.IsBusy = true;
                    }

                    //修改密码
                    if (myItem.ID == "3")
                    {
                         await Shell.Current.GoToAsync("ChangePWPage");
                    }

                    //设置
                    if (myItem.ID == "4")
                    {
                         await Shell.Current.GoToAsync("SettingsPage");
                    }
               }
               catch(Exception e)
               {
                    // Entries "3" and "4" never change IsBusy, so setting it to true here leaves
                    // them unchanged.
                    await Application.Current.MainPage.DisplayAlert("提示", e.Message, "确定");
                    myItem.IsBusy = true;
               }
               
          }

          private void CreateMyItem()
          {
               // The IDs here are the strings OnMyItemTapCommand matches on.
               MyItems = new List<MyItem>
               {
                    new MyItem { ID = "1", ItemLeftIcon = "pay.png", ItemName = "工号续费"},
                    new MyItem { ID = "2", ItemLeftIcon = "job_num.png", ItemName = "工号管理"},
                    new MyItem { ID = "3", ItemLeftIcon = "change_pw.png", ItemName = "修改密码"},
                    new MyItem { ID = "4", ItemLeftIcon = "settings.png", ItemName = "设置"}
               };
          }
     }
}
