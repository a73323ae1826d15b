/*
 * List row model whose background colour, IsItem and IsBusy flags raise change notifications when
 * they differ, while id, icon and name are plain properties. New items start white, with IsItem
 * and IsBusy both true.
 */
using Xamarin.Forms;
using FentaLia.ViewModels;

namespace FentaLia.Models
{
    public class MyItem: BaseViewModel
    {
        public string ID { get; set; }
        public string ItemLeftIcon { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// 条目背景
        /// </summary>
        private Color myItemBgColor;
        public Color MyItemBgColor
        {
            get { return myItemBgColor; }
            set
            {
                if (myItemBgColor != value)
                {
                    myItemBgColor = value;
                    OnPropertyChanged("MyItemBgColor");
                }
            }
        }
        /// <summary>
        /// 条目是否
        /// </summary>
        private bool isItem;
        public bool IsItem
        {
            get { return isItem; }
            set
            {
                // Only a real change notifies; the same holds for the other two setters.
                if (isItem != value)
                {
                    isItem = value;
                    OnPropertyChanged("IsItem");
                }
            }
        }
        /// <summary>
        /// 是否是否繁忙
        /// </summary>
        private bool isBusy;
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy != value)
                {
                    isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        } 

        public MyItem()
        {
            MyItemBgColor = Color.White;
            IsItem = true;
            // IsBusy starts true, so anything bound to it shows the busy state until a caller sets
            // it false.
            IsBusy = true;
        }
    }
}
