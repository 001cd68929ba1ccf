/*
 * Decides which scan types the add-vessel wizard may offer for the vessel being built, and applies
 * the chosen one. Every availability test runs through ValidObjectives, which asks
 * ScheduleVesselConstructionRules for the objectives that fit the vessel type, the cube and the
 * scan type. A type is available only when the vessel has a type, the type is shown in the wizard,
 * it is licensed, it suits the cube and at least one objective fits. OnShown copies the vessel's
 * current type into ScanType, and Validate writes a changed type back to the vessel.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel's scan type, offered as the licences, the vessel type, the objectives and the
    /// cube allow; leaving the page sets it on the vessel (its objective follows when it must).
    /// </summary>
    public class ScanTypeWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public ScanTypeWizardPageViewModel()
        {
            Title = "Scan Type";
            Description = "Select the scan type.";
        }

        public virtual AcquisitionTypeCode ScanType { get; set; }

        public bool AreQcScanTypesAvailable => AcquisitionType.All.Any(at => at.IsQcType() && IsAcquisitionTypeAvailable(at.TypeCode));

        protected virtual IAddVesselScanTypeService ScanTypeService => this.GetService<IAddVesselScanTypeService>();

        public override void OnShown()
        {
            var vessel = Manager.UpdatedVessel;
            if (vessel != null)
                ScanType = vessel.AcquisitionType().TypeCode;
            // The service is optional: without one, the scan type list is not initialized here.
            ScanTypeService?.InitializeScanTypes();
        }

        public override bool Validate()
        {
            var vessel = Manager.UpdatedVessel;
            if (vessel == null)
                return false;
            // The vessel's own scan type may always be kept; another must be available.
            if (vessel.AcquisitionType().TypeCode == ScanType)
                return true;
            if (!IsAcquisitionTypeAvailable(ScanType))
                return false;
            // Only a changed and available type reaches this line. It is set with the vessel
            // ware's sample scan patterns and is passed every objective rather than only the
            // active one.
            vessel.AcquisitionType(ScanType.ToAcquisitionType(), Manager.VesselWare.SampleScanPatterns, true, AllObjectives());
            return true;
        }

        public bool IsAcquisitionTypeLicensed(AcquisitionTypeCode code)
        {
            var at = code.ToAcquisitionType();
            // A type that needs no licence always passes. Otherwise it must appear in the
            // schedule's valid acquisition types, and a null list counts as unlicensed.
            return !at.RequiresLicense || (Manager.ParentSchedule.UpcomingScansApi.GetValidAcquisitionTypes()?.Any(t => t.TypeCode == code) ?? false);
        }

        public bool IsAcquisitionTypeAvailable(AcquisitionTypeCode code)
        {
            var vesselType = Manager?.UpdatedVessel?.VesselType();
            var at = code.ToAcquisitionType();
            return vesselType != null && at.ShowInAddVesselWizard && IsAcquisitionTypeLicensed(code)
                && IsAcquisitionTypeValidForCurrentCube(code) && ValidObjectives(code, AllObjectives()).Any();
        }

        /// <summary>
        /// The availability test looks at every objective; this one looks only at the objective now
        /// in the optics configuration.
        /// </summary>
        public bool IsAcquisitionTypeValidForActiveOjective(AcquisitionTypeCode code) => ValidObjectives(code, new[] { Manager.OpticsConfig.Objective }).Any();

        public bool IsRequiredObjectiveLicensed(AcquisitionTypeCode code) => ValidObjectives(code, AllObjectives()).Any();

        /// <summary>
        /// Gives the names of the fitting objectives joined by commas, or an empty string when none
        /// fit or the vessel has no type.
        /// </summary>
        public string RequiredObjectivesForAcquisitionDescription(AcquisitionTypeCode code)
            => string.Join(", ", ValidObjectives(code, AllObjectives()).Select(o => o.Name));

        /// <summary>
        /// Gives false when the model or its edition is missing.
        /// </summary>
        public bool EditionExplicitlyLicensesObjectives() => Manager.ParentSchedule.UpcomingScansApi.GetIcModel()?.Edition?.ExplicitlyLicensesObjectives ?? false;

        /// <summary>A scan type that needs a color can't be used with a cube that has none.</summary>
        public bool IsAcquisitionTypeValidForCurrentCube(AcquisitionTypeCode code)
        {
            var cube = Manager.OpticsConfig.Cube;
            return cube.HasColor || !code.ToAcquisitionType().RequiresSingleColor(Manager.SnaAnyColorCapable);
        }

        /// <summary>
        /// A null objective list is treated as no objectives, so every scan type then reads as
        /// unavailable.
        /// </summary>
        private IEnumerable<Objective> AllObjectives() => Manager.ParentSchedule.UpcomingScansApi.AllObjectives() ?? Enumerable.Empty<Objective>();

        private IEnumerable<Objective> ValidObjectives(AcquisitionTypeCode code, IEnumerable<Objective> objectives)
        {
            var vesselType = Manager?.UpdatedVessel?.VesselType();
            return vesselType == null ? Enumerable.Empty<Objective>()
                : ScheduleVesselConstructionRules.GetValidObjectives(vesselType, objectives, Manager.OpticsConfig.Cube, code.ToAcquisitionType());
        }
    }
}
