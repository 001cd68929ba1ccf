using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// Defines a scan history control.
    /// </summary>
    public class ScanHistoryViewBase : IcControlViewBase<ScanHistoryViewModel>
    {
        ///<summary>
        /// Create an instance of this class.
        ///</summary>
        public ScanHistoryViewBase()
        {

        }
    }
}
