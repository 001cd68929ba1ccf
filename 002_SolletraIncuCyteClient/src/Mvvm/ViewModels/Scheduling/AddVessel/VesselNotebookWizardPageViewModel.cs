/*
 * Edits the notebook of the manager's vessel and manages its plate map through the plate map
 * service. OnShown copies the documentation into the editable properties and reads the plate map
 * state; Validate copies the edited values back. Each plate map command hands the service the
 * vessel. When the service reports a change, the page re-reads cell type, passage and the map
 * state so it matches the documentation.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel's notebook: name (required), cell type, passage and notes, written into the
    /// vessel's documentation on leaving the page, and its plate map.
    /// </summary>
    public class VesselNotebookWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public VesselNotebookWizardPageViewModel()
        {
            Title = "Vessel Notebook";
            Description = "Describe the vessel.";
        }

        public virtual string Name { get; set; }

        public virtual string CellType { get; set; }

        public virtual int? Passage { get; set; }

        public virtual string Notes { get; set; }

        public virtual bool SupportsPlateMap { get; protected set; }

        public virtual bool PlateMapExists { get; protected set; }

        /// <summary>
        /// Stays false when a map is recorded but couldn't be loaded. Such a map can still be
        /// edited or removed, but not exported.
        /// </summary>
        public virtual bool PlateMapIsValid { get; protected set; }

        public bool PlateMapExistsAndIsValid => PlateMapExists && PlateMapIsValid;

        [BindableProperty(false)]
        public PlateMap PlateMap { get; private set; }

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        /// <summary>
        /// This service is optional: when it is absent, plate map changes are not passed on to it.
        /// </summary>
        protected virtual IAddVesselVesselNotebookService NotebookService => this.GetService<IAddVesselVesselNotebookService>();

        public override void OnShown()
        {
            var documentation = Manager.UpdatedVessel?.Documentation();
            // With no vessel or no documentation, the fields keep whatever they held before.
            if (documentation == null)
                return;
            Name = documentation.Label;
            CellType = documentation.CellType;
            Passage = documentation.Passage;
            Notes = documentation.Notes;
            SupportsPlateMap = Manager.UpdatedVessel.VesselType()?.SupportsPlateMaps ?? false;
            UpdatePlateMap();
        }

        public override bool Validate()
        {
            var documentation = Manager.UpdatedVessel?.Documentation();
            // A blank or whitespace-only name blocks leaving the page, and nothing is written.
            if (documentation == null || string.IsNullOrWhiteSpace(Name))
                return false;
            documentation.Label = Name.Trim();
            documentation.CellType = CellType;
            // An empty passage is stored as 0.
            documentation.Passage = Passage ?? 0;
            documentation.Notes = Notes;
            return true;
        }

        public void CreatePlateMap() => AfterPlateMapChange(PlateMapsService.CreatePlateMap(PlateMapServices(), Manager.UpdatedVessel));

        /// <summary>
        /// Create is offered only when the vessel type supports plate maps and none exists yet;
        /// import needs only that support, even when a map exists.
        /// </summary>
        public bool CanCreatePlateMap() => SupportsPlateMap && !PlateMapExists;

        public void EditPlateMap() => AfterPlateMapChange(PlateMapsService.EditPlateMap(PlateMapServices(), Manager.UpdatedVessel));

        public bool CanEditPlateMap() => PlateMapExists;

        public void ImportPlateMap() => AfterPlateMapChange(PlateMapsService.ImportPlateMap(PlateMapServices(), Manager.UpdatedVessel));

        public bool CanImportPlateMap() => SupportsPlateMap;

        /// <summary>
        /// Export is not passed through AfterPlateMapChange, so the page state isn't refreshed
        /// afterwards.
        /// </summary>
        public void ExportPlateMap() => PlateMapsService.ExportPlateMap(PlateMapServices(), Manager.UpdatedVessel);

        public bool CanExportPlateMap() => PlateMapExistsAndIsValid;

        public void RemovePlateMap() => AfterPlateMapChange(PlateMapsService.RemovePlateMap(PlateMapServices(), Manager.UpdatedVessel));

        public bool CanRemovePlateMap() => PlateMapExists;

        [Command(false)]
        public void ViewReadOnlyPlateMap()
        {
            if (PlateMap != null)
                PlateMapsService.ViewReadOnlyPlateMap(PlateMap, Name);
        }

        private IPlateMapServices PlateMapServices() => Manager.ParentSchedule.UpcomingScansApi.RepeatingScanControlApi().PlateMapServices();

        private void AfterPlateMapChange(bool changed)
        {
            if (!changed)
                return;
            var documentation = Manager.UpdatedVessel.Documentation();
            // Cell type and passage are re-read from the documentation, which overwrites what was
            // typed on the page; name and notes are kept.
            CellType = documentation.CellType;
            Passage = documentation.Passage;
            UpdatePlateMap();
        }

        private void UpdatePlateMap()
        {
            var documentation = Manager.UpdatedVessel.Documentation();
            PlateMapExists = documentation.MapExists;
            // The map is loaded through the plate map services' GetPlateMap, and a null result
            // leaves PlateMapIsValid false.
            PlateMap = PlateMapExists ? documentation.GetMap(PlateMapServices().GetPlateMap) : null;
            PlateMapIsValid = PlateMap != null;
            NotebookService?.UpdatePlateMap();
        }
    }
}
