/*
 * Holds one job-number entry for a bound list. Most setters skip equal values and raise a change
 * notification, but OperFlag and the auto-properties Limits and UserName raise none. LimitName is
 * derived from Limits on each read unless OperFlag is set, and ExpireTime turns its incoming
 * string into a date on assignment.
 */
using System;
using FentaLia.AppClass;
using FentaLia.ViewModels;
using Xamarin.Forms;

namespace FentaLia.Models
{
    public partial class JobNumItem : BaseViewModel
    {
        string jobNum;
        public string JobNum
        {
            set
            {
                if (jobNum != value)
                {
                    jobNum = value;
                    OnPropertyChanged("JobNum");
                }
            }
            get { return jobNum; }
        }

        string remark;
        public string Remark
        {
            set
            {
                if (remark != value)
                {
                    remark = value;
                    OnPropertyChanged("Remark");
                }
            }
            get { return remark; }
        }

        /// <summary>
        /// The LimitName getter reads this value. A change here is not announced, so bound views
        /// show the new label only when LimitName is read again.
        /// </summary>
        public string Limits { set; get; }

        /// <summary>
        /// While true, LimitName stops deriving its text from Limits and returns whatever was last
        /// assigned to it. Changing this flag raises no notification.
        /// </summary>
        bool operFlag;
        public bool OperFlag
        {
            set
            {
                if (operFlag != value)
                {
                    operFlag = value;
                }
            }
            get { return operFlag; }
        }

        string limitName;
        public string LimitName
        {
            get
            {
                // With OperFlag false, a Limits value of "1" gives the first label, and any other
                // value, null included, gives the second. The derived label overwrites any text
                // assigned earlier.
                if (!OperFlag)
                {
                    if (Limits == "1")
                    {
                        limitName = "管理工号";
                    }
                    else
                    {
                        limitName = "普通工号";
                    }
                }
                return limitName;
            }
            set
            {
                if (limitName != value)
                {
                    limitName = value;
                    OnPropertyChanged("LimitName");
                }
            }
        }

        string expireTime;
        public string ExpireTime
        {
            set
            {
                if (expireTime != value)
                {
                    // The raw value goes through EncryptStr.DisencryptPassword and then
                    // DateTime.Parse, which throws FormatException if the result is not a date.
                    // The stored text keeps only year-month-day and drops any time part.
                    expireTime = EncryptStr.DisencryptPassword(value);
                    expireTime = DateTime.Parse(expireTime).ToString("yyyy-MM-dd");
                    OnPropertyChanged("ExpireTime");
                }
            }
            get { return expireTime; }
        }

        public string UserName { set; get; }


        Color jobNumBackgroundColor;
        public Color JobNumBackgroundColor
        {
            set
            {
                if (jobNumBackgroundColor != value)
                {
                    jobNumBackgroundColor = value;
                    OnPropertyChanged("JobNumBackgroundColor");
                }
            }
            get { return jobNumBackgroundColor; }
        }

        Color jobNumTextColor;
        public Color JobNumTextColor
        {
            set
            {
                if (jobNumTextColor != value)
                {
                    jobNumTextColor = value;
                    OnPropertyChanged("JobNumTextColor");
                }
            }
            get { return jobNumTextColor; }
        }

        public JobNumItem()
        {
            // Background and text colours start from the same value.
            jobNumBackgroundColor = Color.FromHex("#1783ee");
            jobNumTextColor = Color.FromHex("#1783ee");
        }
    }
}
