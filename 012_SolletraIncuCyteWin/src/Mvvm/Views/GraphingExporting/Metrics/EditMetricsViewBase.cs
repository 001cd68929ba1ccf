/*
 * Closes the generic control view base over EditMetricsViewModel as a non-generic class that adds
 * no behavior.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics {
    public class EditMetricsViewBase : IcControlViewBase<EditMetricsViewModel> {
        /// <summary>
        /// Does no setup beyond the base constructor.
        /// </summary>
        public EditMetricsViewBase() {
        }
    }
}
