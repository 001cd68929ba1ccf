/*
 * Closes the generic IcControlViewBase over CurrentStatusViewModel, giving views a non-generic
 * base class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    public class ArchiveCurrentStatusViewBase : IcControlViewBase<CurrentStatusViewModel>
    {
        /// <summary>
        /// Adds no setup beyond the base constructor.
        /// </summary>
        public ArchiveCurrentStatusViewBase ()
        {
        }
    }
}
