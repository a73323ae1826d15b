/*
 * Collects the fields for a new job number, checks them and posts them to the server, then adds
 * the created entry to a collection that the caller passed in. The constructor stores that shared
 * collection, makes the operator option the default and colors the two option labels to match. The
 * view drives three commands. One filters typed job-number text through FuncMod.HandleEnglishChar.
 * One recolors the labels when a radio button changes. The third runs validation, the network
 * check and the HTTP post, and on success it updates the list and resets the form. The level sent
 * to the server is read from IsCheckedManager, not from the label colors.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using FentaLia.AppClass;
using FentaLia.Models;
using FentaLia.Views;
using System.Windows.Input;
using System.Runtime;

namespace FentaLia.ViewModels
{
    class JobNumNewViewModel : BaseViewModel
    {
        private string jobNum;
        private string passWord;
        private string againPassWord;
        private string remark;
        private Color managerLimitColor;
        private Color operatorLimitColor;
        private bool isCheckedManager;
        private bool isCheckedOperator;        
        /// <summary>
        /// The caller owns this collection, and a successful save appends to it, so any list bound
        /// to the same collection shows the new entry without a reload.
        /// </summary>
        private ObservableCollection<JobNumItem> _jobNums;
        public string JobNum
        {
            get { return jobNum; }
            set
            {
                if (jobNum != value)
                {
                    jobNum = value;
                    OnPropertyChanged(nameof(JobNum));
                }
            }
        }
        public string PassWord
        {
            get { return passWord; }
            set
            {
                if (passWord != value)
                {
                    passWord = value;
                    OnPropertyChanged(nameof(PassWord));
                }
            }
        }
        public string AgainPassWord
        {
            get { return againPassWord; }
            set
            {
                if (againPassWord != value)
                {
                    againPassWord = value;
                    OnPropertyChanged(nameof(AgainPassWord));
                }
            }
        }
        public string Remark
        {
            get { return remark; }
            set
            {
                if (remark != value)
                {
                    remark = value;
                    OnPropertyChanged(nameof(Remark));
                }
            }
        }       
        public Color ManagerLimitColor
        {
            get { return managerLimitColor; }
            set
            {
                if (managerLimitColor != value)
                {
                    managerLimitColor = value;
                    OnPropertyChanged(nameof(ManagerLimitColor));
                }
            }
        }
        public Color OperatorLimitColor
        {
            get { return operatorLimitColor; }
            set
            {
                if (operatorLimitColor != value)
                {
                    operatorLimitColor = value;
                    OnPropertyChanged(nameof(OperatorLimitColor));
                }
            }
        }
        public bool IsCheckedManager
        {
            get { return isCheckedManager; }
            set
            {
                if (isCheckedManager != value)
                {
                    isCheckedManager = value;
                    OnPropertyChanged(nameof(IsCheckedManager));
                }
            }
        }
        public bool IsCheckedOperator
        {
            get { return isCheckedOperator; }
            set
            {
                if (isCheckedOperator != value)
                {
                    isCheckedOperator = value;
                    OnPropertyChanged(nameof(IsCheckedOperator));
                }
            }
        }
        public ICommand CheckedChangedLimitCommand { get; set; }
        public ICommand SaveJobNumCommand { get; set; }
        public ICommand JobNumChangedCommand { get; set; }

        public JobNumNewViewModel(ObservableCollection<JobNumItem> jobNums)
        {
            isCheckedOperator = true;

            _jobNums = jobNums;

            IsCheckedManager = false;
            IsCheckedOperator = true;
            
            // The operator label starts in the selected color and the manager label in the plain
            // text color, which matches IsCheckedOperator starting as true.
            ManagerLimitColor = Color.FromHex(Utilitys.Colors.UnifiedTextColor);
            OperatorLimitColor = Color.FromHex(Utilitys.Colors.RadioButtonSelectedColor);



            CheckedChangedLimitCommand = new Command<RadioButton>(OnCheckedChangedLimitCommand);

            SaveJobNumCommand = new Command(OnSaveJobNumCommand);

            JobNumChangedCommand = new Command<string>(OnJobNumChangedCommand);            
        }       

        /// <summary>
        /// Bound to text changes of the job-number entry. The filtered text is written back to
        /// JobNum, and the setter raises a change only when the result differs from the stored
        /// value.
        /// </summary>
        private void OnJobNumChangedCommand(string str)
        {
            JobNum = FuncMod.HandleEnglishChar(str);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure shows a toast and returns, so
        /// nothing is posted until all of them pass. For example, a password of "12345" (length 5)
        /// stops at the length check even when the confirmation matches.
        /// </summary>
        private void OnSaveJobNumCommand()
        {
            if (JobNum == null || JobNum == "")
            {
                Services.UserToast.XFToast("请输入工号");
                return;
            }

            if (PassWord == null || PassWord == "")
            {
                Services.UserToast.XFToast("请输入密码!");
                return;
            }

            if (PassWord.Length < 6)
            {
                Services.UserToast.XFToast("密码长度不能低6个字符!");
                return;
            }

            if (AgainPassWord == null || AgainPassWord == "")
            {
                Services.UserToast.XFToast("确认密码!");
                return;
            }

            if (AgainPassWord.Length < 6)
            {
                Services.UserToast.XFToast("确认密码长度不能低6个字符!");
                return;
            }

            // Reached only when both fields are non-empty and at least 6 characters long. The
            // comparison is ordinal, so a difference in any character, including case, rejects the
            // pair.
            if (PassWord != AgainPassWord)
            {
                Services.UserToast.XFToast("两次密码不一样，请重新输入!");
                return;
            }

            // Only full internet access passes; any other NetworkAccess value stops the save
            // before the request is built.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Services.UserToast.RgToast("没有连接网络");
                return;
            }

            string strLimits;
            string strLimitName;

            // The server gets "1" for the manager level and "0" otherwise. The display name chosen
            // here is stored only on the new list item and is not sent.
            if (IsCheckedManager)
            {
                strLimits = "1";
                strLimitName = "管理工号";
            }
            else
            {
                strLimits = "0";
                strLimitName = "普通工号";
            }

            // An absent or empty remark is sent as an empty value, and only a non-empty one goes
            // through GlobalObject.Escape.
            string strRemark = "";
            if (Remark != null && Remark != "")
            {
                strRemark = GlobalObject.Escape(Remark);
            }           

            try
            {
                string strHttpUrl = Global.PostMainURL + "/member/ajax/jobnumber_new_app.ashx?sid=" + Global.GetRandomSID();

                // The user name, job number and password are percent-encoded, so for example "a
                // b&c" goes out as "a%20b%26c". A null user name is sent as empty.
                string postData = "user_name=" + Uri.EscapeDataString(Global.UserName ?? "");
                postData += "&job_number=" + Uri.EscapeDataString(JobNum);
                postData += "&pass_word=" + Uri.EscapeDataString(PassWord);
                postData += "&remark=" + strRemark;
                postData += "&limits=" + strLimits;

                string strRes = HttpHelper.HttpPost(strHttpUrl, postData);
                // A reply of "0" is taken to mean the job number already exists. Any other reply,
                // including an empty one, is treated as success.
                if (strRes == "0")
                {                    
                    Application.Current.MainPage.DisplayAlert("提示", "此工号已经存在", "确定");
                    return;
                }
                else
                {
                    // The item keeps Remark as typed, not the escaped form that was posted.
                    JobNumItem newItem = new JobNumItem();
                    newItem.JobNum = JobNum;
                    newItem.Remark = Remark;
                    newItem.Limits = strLimits;
                    newItem.LimitName = strLimitName;

                    _jobNums.Add(newItem);

                    // Only the text fields are cleared for the next entry; the manager/operator
                    // choice and the label colors stay as they were.
                    JobNum = "";
                    PassWord = "";
                    AgainPassWord = "";
                    Remark = "";

                    Application.Current.MainPage.DisplayAlert("提示", "新增成功", "确定");
                }
            }
            catch (Exception ex)
            {               
                // Errors from building the request or from HttpHelper.HttpPost are shown as an
                // alert with the exception message, and the form keeps its values.
                Application.Current.MainPage.DisplayAlert("提示", ex.Message, "确定");                
            }
        }        

        /// <summary>
        /// Only the label colors change here; the IsChecked properties are not touched. The radio
        /// button's Value is parsed as an integer: 1 highlights the manager label, and any other
        /// integer highlights the operator label. A Value that is not an integer string makes
        /// int.Parse throw.
        /// </summary>
        private void OnCheckedChangedLimitCommand(RadioButton rbLimit)
        {            
            if (int.Parse(rbLimit.Value.ToString()) == 1)
            {
                ManagerLimitColor = Color.FromHex(Utilitys.Colors.RadioButtonSelectedColor);
                OperatorLimitColor = Color.FromHex(Utilitys.Colors.UnifiedTextColor);
            }
            else
            {
                ManagerLimitColor = Color.FromHex(Utilitys.Colors.UnifiedTextColor);
                OperatorLimitColor = Color.FromHex(Utilitys.Colors.RadioButtonSelectedColor);
            }
        }
    }
}
