/*
 * Binds the generic control view base to the vessel schedule-and-duration view model, adding no
 * behaviour.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public class VesselScheduleAndDurationViewBase : IcControlViewBase<VesselScheduleAndDurationViewModel>
    {
        /// <summary>
        /// Empty body, so construction does only what the base constructor does.
        /// </summary>
        public VesselScheduleAndDurationViewBase()
        {
        }
    }
}
