/*
 * Gives GatingDefinitionSummaryView a non-generic base by closing IcControlViewBase over
 * GatingDefinitionSummaryViewModel and adding only an empty constructor.
 */
#region Using Directives

using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class GatingDefinitionSummaryViewBase:
        IcControlViewBase<GatingDefinitionSummaryViewModel>
    {
        #region Constructors

        public GatingDefinitionSummaryViewBase ()
        {

        }

        #endregion
    }
}
