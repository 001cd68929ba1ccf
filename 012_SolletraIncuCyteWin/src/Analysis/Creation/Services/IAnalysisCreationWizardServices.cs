/*
 * Bundles the services that every wizard step context inherits: the wizard API, a Form used as
 * window owner, a wait service and a position report.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Services
{
    public interface IAnalysisCreationWizardServices
    {
        IAnalysisCreationWizardApi Api { get; }
        Form WindowOwner { get; }
        IWaitService WaitService { get; }
        AnalysisCreationWizardStepPositionReport GetPositionReport();
    }
}
