using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The schedule page's vessel mode page: the vessel selected in the drawer, with its notebook
    /// and plate map. Shown under the schedule page, it becomes that page's selected vessel.
    /// </summary>
    public class ScheduleVesselViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public ScheduleViewModel ParentSchedule { get; internal set; }

        public virtual ScheduleVessel Vessel { get; set; }

        public virtual bool IsVesselSelected { get; protected set; }

        public virtual string Name { get; protected set; }

        public virtual string Owner { get; protected set; }

        public virtual string CellType { get; protected set; }

        public virtual int? Passage { get; protected set; }

        public virtual string Notes { get; protected set; }

        public virtual string VesselType { get; protected set; }

        public virtual string ScanTypeDisplayText { get; protected set; }

        public virtual bool SupportsPlateMap { get; protected set; }

        public virtual bool PlateMapExists { get; protected set; }

        public virtual bool PlateMapIsValid { get; protected set; }

        public bool PlateMapExistsAndIsValid => PlateMapExists && PlateMapIsValid;

        [BindableProperty(false)]
        public PlateMap PlateMap { get; private set; }

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        protected void OnVesselChanged()
        {
            var v = Vessel;
            var documentation = v?.Documentation();
            IsVesselSelected = v != null;
            Name = documentation?.Label;
            Owner = documentation?.UserName;
            CellType = documentation?.CellType;
            Passage = documentation?.Passage;
            Notes = documentation?.Notes;
            VesselType = v?.VesselType()?.Name;
            ScanTypeDisplayText = v?.ScanTypeDisplayText;
            SupportsPlateMap = v?.VesselType()?.SupportsPlateMaps ?? false;
            PlateMapExists = documentation?.MapExists ?? false;
            var api = ParentSchedule?.UpcomingScansApi;
            PlateMap = PlateMapExists ? documentation.GetMap(api == null ? (Func<int, PlateMapLoadContext>)null : api.GetPlateMap) : null;
            PlateMapIsValid = PlateMap != null;
            ParentSchedule?.OnSelectedVesselChanged();
        }

        public void ViewReadOnlyPlateMap()
        {
            if (PlateMap != null)
                PlateMapsService.ViewReadOnlyPlateMap(PlateMap, Name);
        }

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            var schedule = parentViewModel as ScheduleViewModel;
            if (schedule == null)
                return;
            ParentSchedule = schedule;
            schedule.SelectedVessel = this;
        }
    }
}
