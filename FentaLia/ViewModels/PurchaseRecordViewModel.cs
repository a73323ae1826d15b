/*
 * Fills PurchaseRecords once, when constructed, with the collection FuncMod returns for the global
 * user name, job number and user grade.
 */
using FentaLia.AppClass;
using FentaLia.Models;
using System.Collections.ObjectModel;

namespace FentaLia.ViewModels
{
    class PurchaseRecordViewModel : BaseViewModel
    {
        public ObservableCollection<PurchaseRecordItem> PurchaseRecords { get; set; }

        private readonly FuncMod funcMod = new FuncMod();

        public PurchaseRecordViewModel()
        {
            LoadPurchaseRecords();
        }

        void LoadPurchaseRecords()
        {
            PurchaseRecords = new ObservableCollection<PurchaseRecordItem>();
            // This replaces the empty collection created on the line above, and the setter raises
            // no property-change notification.
            PurchaseRecords = funcMod.LoadPurchaseRecords(Global.UserName, Global.JobNum, Global.CurrentUserGrade);
        }
    }
}
