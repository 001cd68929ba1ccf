using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>The read-only window listing the fit constraints of a dose-response graph.</summary>
    public class DoseResponseConstraintsViewModel : IcViewModelBase
    {
        public virtual string ConstraintText { get; set; }
    }
}
