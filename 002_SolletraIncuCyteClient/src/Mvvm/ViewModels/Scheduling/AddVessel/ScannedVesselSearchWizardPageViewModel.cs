/*
 * Fills the vessel grid for the creation mode chosen earlier and turns the selected row into the
 * wizard's vessel. OnShown loads vessels from the upcoming scan, from all scanned vessels, or from
 * the restorable vessels that match the current cube and objective, and it reloads only when the
 * mode has changed. Choosing a row fetches its source vessel. Validate lets the page be left only
 * once that fetch has set the manager's vessel for the row that is still selected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel a new one is made from: a vessel of the schedule or a scanned vessel to copy
    /// (the copy belongs to the current user), or a scanned vessel restored to continue its scans.
    /// </summary>
    public class ScannedVesselSearchWizardPageViewModel : AddVesselWizardPageViewModel
    {
        /// <summary>
        /// Holds the mode the grid was last filled for; it is null until the first load.
        /// </summary>
        private AddVesselWizardManagerViewModel.CreationModes? _loadedMode;
        /// <summary>
        /// Holds the ID of the row the manager's vessel was made from. It is cleared at the start
        /// of every selection, so Validate fails while a fetch is pending.
        /// </summary>
        private int? _madeFromVesselId;

        public ScannedVesselSearchWizardPageViewModel()
        {
            Title = "Vessel";
            Description = "Select the vessel.";
        }

        public virtual ObservableCollection<GridSearchVessel> SearchVessels { get; protected set; }

        public virtual GridSearchVessel SelectedVessel { get; set; }

        /// <summary>Set by the view: the owner of copied vessels.</summary>
        [BindableProperty(false)]
        public User CurrentUser { get; set; }

        public override async void OnShown()
        {
            var mode = Manager.CreationMode;
            if (_loadedMode == mode)
                return;
            _loadedMode = mode;
            SelectedVessel = null;
            var api = Manager.ParentSchedule.UpcomingScansApi.RepeatingScanControlApi().ScannedVesselsApi();
            IEnumerable<SearchVessel> vessels;
            // Restorable vessels are requested with deep copies of the current cube and objective
            // states.
            if (mode == AddVesselWizardManagerViewModel.CreationModes.CopyCurrent)
                vessels = Manager.ParentSchedule.RepeatingSchedule.UpcomingScan.GetVessels().Select(v => v.ToSearchVessel());
            else if (mode == AddVesselWizardManagerViewModel.CreationModes.CopyPrevious)
                vessels = api.GetAllScannedVessels();
            else
                vessels = await api.GetAllRestorableVessels(new OpticsConfigState { Cube = Manager.OpticsConfig.Cube.StateDeepCopy(), Objective = Manager.OpticsConfig.Objective.StateDeepCopy() });
            // A null result gives an empty grid rather than a null collection.
            SearchVessels = new ObservableCollection<GridSearchVessel>((vessels ?? Enumerable.Empty<SearchVessel>()).Select(v => new GridSearchVessel(v)));
        }

        public override bool Validate() => SelectedVessel != null && _madeFromVesselId == SelectedVessel.VesselID && Manager.UpdatedVessel != null;

        /// <summary>Makes the vessel from the chosen one: a copy, or the restored vessel itself.</summary>
        protected async void OnSelectedVesselChanged()
        {
            _madeFromVesselId = null;
            if (SelectedVessel == null)
                return;
            int id = SelectedVessel.VesselID;
            var mode = Manager.CreationMode;
            ScheduleVessel source = mode == AddVesselWizardManagerViewModel.CreationModes.CopyCurrent
                ? Manager.ParentSchedule.RepeatingSchedule.UpcomingScan.GetVessel(id)
                : await Manager.ParentSchedule.UpcomingScansApi.RepeatingScanControlApi().GetRestoredScheduleVessel(id);
            // The fetch awaited above may finish after the user has picked another row. A result
            // for a row that is no longer selected, or a missing source, is dropped and the page
            // stays invalid.
            if (SelectedVessel?.VesselID != id || source == null)
                return;
            // Falls back to the API's user when the view has set none.
            var user = CurrentUser ?? Manager.ParentSchedule.UpcomingScansApi.User();
            // Restore uses the fetched vessel as it is; both copy modes wrap a copy-paste state of
            // it in a new vessel.
            Manager.UpdatedVessel = mode == AddVesselWizardManagerViewModel.CreationModes.Restore
                ? source
                : new NewScheduleVessel(source.ToCopyPasteState(user.ID, user.UserName));
            _madeFromVesselId = id;
        }
    }
}
