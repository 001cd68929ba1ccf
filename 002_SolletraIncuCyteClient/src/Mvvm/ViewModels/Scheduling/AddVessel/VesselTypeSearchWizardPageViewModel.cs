using System.Collections.ObjectModel;
using System.Linq;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel types the device's trays hold; leaving the page with one chosen makes a new
    /// vessel of that type (again only when the type changed, so later edits are kept).
    /// </summary>
    public class VesselTypeSearchWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public VesselTypeSearchWizardPageViewModel()
        {
            Title = "Vessel Type";
            Description = "Select the vessel type.";
        }

        public virtual ObservableCollection<GridSearchVesselType> SearchVesselTypes { get; protected set; }

        public virtual GridSearchVesselType SelectedVesselType { get; set; }

        public override void OnShown()
        {
            if (SearchVesselTypes != null || Manager?.VesselWare == null)
                return;
            var ware = Manager.VesselWare;
            SearchVesselTypes = new ObservableCollection<GridSearchVesselType>(ware.VesselTypes.All
                .Where(vt => vt.Available && ware.GetTrayForVesselType(vt) != null)
                .Select(vt => new GridSearchVesselType(vt, ware.GetTrayForVesselType(vt))));
        }

        public override bool Validate()
        {
            if (SelectedVesselType == null)
                return false;
            if (!(Manager.UpdatedVessel is NewScheduleVessel) || Manager.UpdatedVessel.VesselType()?.ID != SelectedVesselType.VesselType.ID)
                Manager.CreateNewVessel(SelectedVesselType.VesselType);
            return Manager.UpdatedVessel != null;
        }
    }
}
