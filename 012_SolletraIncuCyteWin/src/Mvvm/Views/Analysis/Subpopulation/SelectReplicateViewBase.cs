/*
 * Closes the generic IcControlViewBase over SelectReplicateViewModel as a non-generic class,
 * adding no behaviour of its own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    public class SelectReplicateViewBase : IcControlViewBase<SelectReplicateViewModel>
    {
        public SelectReplicateViewBase()
        {
        }
    }
}
