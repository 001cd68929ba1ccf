/*
 * Closes the generic control view base over the custom-metric creation view model as a plain
 * class, adding no behavior.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Win.Mvvm;
using Solletra.IncuCyte.Win.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics
{
    public class CreateCustomMetricViewBase : IcControlViewBase<CreateCustomMetricViewModel>
    {
        /// <summary>
        /// Adds nothing beyond the base class constructor.
        /// </summary>
        public CreateCustomMetricViewBase()
        {
        }
    }
}
