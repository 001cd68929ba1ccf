/*
 * Closes the generic IcControlViewBase over TimelineIntervalViewModel, giving a non-generic base
 * class that adds no members of its own.
 */
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    public class TimelineIntervalViewBase : IcControlViewBase<TimelineIntervalViewModel> {

        #region constructors
        public TimelineIntervalViewBase () {}
        #endregion constructors

    }

}
