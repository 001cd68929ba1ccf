/*
 * Contract for a wizard step's control. It supplies a title and a description, plus three bool
 * checks a caller can query before proceeding, going back or closing.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.Log;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public interface IAnalysisCreationWizardStepControl
    {
        string StepTitle { get; }
        string StepDescription { get; }
        bool IsOkToProceedMessaged();
        bool IsOkToGoBackMessaged();
        bool IsOkToCloseMessaged();
    }
}
