/*
 * Purchase history record that maps payment-way and period codes to display names in computed
 * getters. PayWayName and PayLimitName are recomputed from Pay_Way and Pay_Limit on every read, so
 * values given to their setters do not last. None of these setters raise change notifications.
 */
using FentaLia.ViewModels;
using Newtonsoft.Json;

namespace FentaLia.Models
{
    class PurchaseRecordItem : BaseViewModel
    {
        public string Subject { get; set; }
        public string JobNum { get; set; }
        public string Pay_Way { get; set; }
        private string payWayName;
        public string PayWayName
        {
            get 
            {
                // Code "1" gives the first payment label; any other value, null included, gives
                // the second.
                if (Pay_Way == "1")
                {
                    payWayName = "微信支付";
                }
                else
                {
                    payWayName = "支付宝支付";
                }
                return payWayName;             
            }
            set
            {
                if (payWayName != value)
                {
                    payWayName = value;
                }
            }
        }
        public string Pay_Limit { get; set; }
        private string payLimitName;
        public string PayLimitName
        {
            get 
            {
                // Code "1" means one month; any other value, null included, means one year.
                if (Pay_Limit == "1")
                {
                    payLimitName = "1个月";
                }
                else
                {
                    payLimitName = "一年";
                }
                return payLimitName; 
            }
            set
            {
                if (payLimitName != value)
                {
                    payLimitName = value;
                }
            }

        }
        /// <summary>
        /// Because of this attribute, Json.NET reads and writes start_time straight into the
        /// private field; the public property is serialized separately under its own name. The same
        /// holds for end_time below.
        /// </summary>
        [JsonProperty(PropertyName = "start_time")]
        private string startTime;
        public string StartTime
        {
            get { return startTime; }
            set
            {
                if (startTime != value)
                {
                    startTime = value;
                }
            }

        }
        [JsonProperty(PropertyName = "end_time")]
        private string endTime;
        public string EndTime
        {
            get { return endTime; }
            set
            {
                if (endTime != value)
                {
                    endTime = value;
                }
            }

        }
    }
}
