/*
 * Mirrors the acquisition settings of the vessel that the wizard manager is building into bindable
 * properties, and writes each user change straight back. Load reads the vessel, its cube,
 * objective and scan type and recomputes every value, range and enabled flag. While it runs it
 * sets _loading, so the change handlers ignore its own writes. Most handlers go through Write,
 * which skips the change while loading, without a vessel or when the vessel's settings are fixed,
 * and otherwise applies it and calls Load so dependent flags follow. Scan type and objective
 * changes bypass Write, call the vessel's own setters with the sample scan patterns, and reload
 * the same way.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Channels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel's acquisition settings: image channels with their acquisition (or movie stare)
    /// times, objective, wide mode, single or multi spheroid, and standard or cell-by-cell
    /// scanning. Channels the scan type requires are on and fixed; a vessel already scanned keeps
    /// its settings. Each change goes straight into the vessel.
    /// </summary>
    public class ScanSettingsWizardPageViewModel : AddVesselWizardPageViewModel
    {
        /// <summary>
        /// Set only while Load runs; every change handler checks it, so filling in the properties
        /// never writes them back into the vessel.
        /// </summary>
        private bool _loading;

        public ScanSettingsWizardPageViewModel()
        {
            Title = "Scan Settings";
            Description = "Select the image channels and the objective.";
            // The view reads the settings as it binds, while the wizard builds its pages.
            Load();
        }

        [BindableProperty(false)]
        public AcquisitionType AcquisitionType => AcquisitionTypeCode.ToAcquisitionType();

        public virtual AcquisitionTypeCode AcquisitionTypeCode { get; set; } = AcquisitionTypeCode.Standard;

        public virtual bool IsSpheroid { get; protected set; }
        public virtual bool UseMultiSpheroidAcqType { get; set; }
        public virtual bool IsSingleMultiSpheroidTypeAvailable { get; protected set; }
        public virtual bool IsAcqTypeEnabled { get; protected set; }

        public virtual bool IsAnyChannelSelected { get; protected set; }

        public virtual bool IsStandardScan { get; set; }
        public virtual bool UseAdherentCellByCell { get; set; }
        public virtual bool IsNonAdherentCellByCell { get; set; }
        public virtual bool IsAdherentCellByCellVisible { get; protected set; }
        public virtual bool IsStandardScanEnabled { get; protected set; }
        public virtual bool IsAdherentCellByCellEnabled { get; protected set; }
        public virtual bool IsNonAdherentCellByCellEnabled { get; protected set; }
        public virtual bool IsCellByCellLicensed { get; protected set; }

        public virtual bool IsPhaseEnabled { get; protected set; }
        public virtual bool IsPhaseOn { get; set; }
        public virtual string PhaseName { get; protected set; } = "Phase";

        public virtual bool ConfiguredForColor1 { get; protected set; }
        public virtual bool IsColor1Enabled { get; protected set; }
        public virtual bool IsColor1On { get; set; }
        public virtual string Color1Name { get; protected set; }
        public virtual decimal Color1AcqTime { get; set; }
        public virtual decimal Color1StareTime { get; set; }
        public virtual bool ConfiguredForColor1Movie { get; protected set; }
        public virtual decimal Color1MinAcqTime { get; protected set; }
        public virtual decimal Color1MaxAcqTime { get; protected set; }
        public virtual int Color1MinStareTime { get; protected set; }
        public virtual int Color1MaxStareTime { get; protected set; }

        public virtual bool ConfiguredForColor2 { get; protected set; }
        public virtual bool IsColor2Enabled { get; protected set; }
        public virtual bool IsColor2On { get; set; }
        public virtual string Color2Name { get; protected set; }
        public virtual decimal Color2AcqTime { get; set; }
        public virtual decimal Color2StareTime { get; set; }
        public virtual bool ConfiguredForColor2Movie { get; protected set; }
        public virtual decimal Color2MinAcqTime { get; protected set; }
        public virtual decimal Color2MaxAcqTime { get; protected set; }
        public virtual int Color2MinStareTime { get; protected set; }
        public virtual int Color2MaxStareTime { get; protected set; }

        public virtual bool ConfiguredForColor3 { get; protected set; }
        public virtual bool IsColor3Enabled { get; protected set; }
        public virtual bool IsColor3On { get; set; }
        public virtual string Color3Name { get; protected set; }
        public virtual decimal Color3AcqTime { get; set; }
        public virtual decimal Color3StareTime { get; set; }
        public virtual bool ConfiguredForColor3Movie { get; protected set; }
        public virtual decimal Color3MinAcqTime { get; protected set; }
        public virtual decimal Color3MaxAcqTime { get; protected set; }
        public virtual int Color3MinStareTime { get; protected set; }
        public virtual int Color3MaxStareTime { get; protected set; }

        public virtual bool IsObjectiveEnabled { get; protected set; }
        public virtual Objective SelectedObjective { get; set; }

        /// <summary>The device's objectives, those the vessel's type and scan type can use, and the licensed ones.</summary>
        [BindableProperty(false)]
        public IEnumerable<Objective> AllObjectives { get; private set; } = Enumerable.Empty<Objective>();

        [BindableProperty(false)]
        public IEnumerable<Objective> SupportedObjectives { get; private set; } = Enumerable.Empty<Objective>();

        [BindableProperty(false)]
        public IEnumerable<Objective> IsLicensedObjective => AllObjectives;

        public virtual bool IsWideModeAvailable { get; protected set; }
        public virtual bool IsWideModeEnabled { get; protected set; }
        public virtual bool UseWideMode { get; set; }

        protected virtual IAddVesselScanSettingsService ScanSettingsService => this.GetService<IAddVesselScanSettingsService>();

        /// <summary>
        /// Read from the manager on each use, so a vessel replaced in the manager is picked up by
        /// the next handler or Load.
        /// </summary>
        private ScheduleVessel Vessel => Manager?.UpdatedVessel;

        public override void OnShown() => Load();

        public override bool Validate()
        {
            if (Vessel == null || !IsAnyChannelSelected)
                return false;
            // Counts the color channels that are on; phase is not included.
            int colors = new[] { IsColor1On, IsColor2On, IsColor3On }.Count(c => c);
            // A scan type that needs a single color accepts exactly one color. For example, phase
            // plus color 1 passes, while phase alone or colors 1 and 2 fail. Other scan types only
            // need some channel on.
            return !AcquisitionType.RequiresSingleColor(Manager.SnaAnyColorCapable) || colors == 1;
        }

        protected void OnAcquisitionTypeCodeChanged()
        {
            // Load writes the vessel's own code back into this property, and the equality test
            // turns that write into a no-op.
            if (_loading || Vessel == null || Vessel.AcquisitionType().TypeCode == AcquisitionTypeCode)
                return;
            // After the vessel's setter runs, Load reads back all the settings the change may have
            // altered.
            Vessel.AcquisitionType(AcquisitionType, Manager.VesselWare.SampleScanPatterns, true, AllObjectives);
            Load();
        }

        protected void OnSelectedObjectiveChanged()
        {
            // Ignores the write-back from Load, a cleared selection and the objective the vessel
            // already has.
            if (_loading || Vessel == null || SelectedObjective == null || SelectedObjective.Equals(Vessel.OpticsConfig.Objective))
                return;
            Vessel.SetObjective(SelectedObjective, Manager.VesselWare.SampleScanPatterns);
            Load();
        }

        protected void OnUseWideModeChanged() => Write(() => Vessel.WideMode(UseWideMode));

        protected void OnUseAdherentCellByCellChanged() => Write(() => Vessel.AdherentCellByCell(UseAdherentCellByCell));

        protected void OnIsNonAdherentCellByCellChanged() => Write(() => Vessel.NonAdherentCellByCell(IsNonAdherentCellByCell));

        protected void OnIsStandardScanChanged() => Write(() =>
        {
            // Only turning standard scanning on writes anything: both cell-by-cell modes are
            // turned off. Turning it off writes nothing, because the cell-by-cell options set the
            // vessel themselves.
            if (!IsStandardScan)
                return;
            Vessel.AdherentCellByCell(false);
            Vessel.NonAdherentCellByCell(false);
        });

        protected void OnIsPhaseOnChanged() => Write(() => Vessel.ImageChannels.Phase.SetCollected(IsPhaseOn));

        protected void OnIsColor1OnChanged() => SetColor(Colors?.Color1, IsColor1On);

        protected void OnIsColor2OnChanged() => SetColor(Colors?.Color2, IsColor2On);

        protected void OnIsColor3OnChanged() => SetColor(Colors?.Color3, IsColor3On);

        /// <summary>
        /// The decimal from the binding is truncated to an int, so for example 150.7 becomes 150.
        /// </summary>
        protected void OnColor1AcqTimeChanged() => Write(() => Colors.Color1.SetAcquisitionTime((int)Color1AcqTime));

        protected void OnColor2AcqTimeChanged() => Write(() => Colors.Color2.SetAcquisitionTime((int)Color2AcqTime));

        protected void OnColor3AcqTimeChanged() => Write(() => Colors.Color3.SetAcquisitionTime((int)Color3AcqTime));

        protected void OnColor1StareTimeChanged() => Write(() => Colors.Color1.SetStareTime((int)Color1StareTime));

        protected void OnColor2StareTimeChanged() => Write(() => Colors.Color2.SetStareTime((int)Color2StareTime));

        protected void OnColor3StareTimeChanged() => Write(() => Colors.Color3.SetStareTime((int)Color3StareTime));

        /// <summary>
        /// Null when there is no vessel or channel set; the time handlers use it only inside Write,
        /// which returns first when there is no vessel.
        /// </summary>
        private IScheduleColorImageChannelSet Colors => Vessel?.ImageChannels?.Colors;

        /// <summary>A scan type that takes a single color turns the other colors off.</summary>
        private void SetColor(ScheduleColorImageChannel channel, bool on)
        {
            Write(() =>
            {
                channel?.SetCollected(on);
                // Example: in a single-color scan type color 1 is on and the user turns on color
                // 2; color 1 is turned off and the reload shows only color 2. Turning a color off
                // never changes the others.
                if (on && AcquisitionType.RequiresSingleColor(Manager.SnaAnyColorCapable))
                    foreach (var other in Colors.All.Where(c => c != channel))
                        other.SetCollected(false);
            });
        }

        private void Write(System.Action change)
        {
            // A change to a vessel with ImmutablesOn is dropped without a reload, so the bound
            // property keeps the user's value while the vessel does not change.
            if (_loading || Vessel == null || Vessel.ImmutablesOn)
                return;
            change();
            // Reloading recomputes everything that depends on the change, such as which colors are
            // enabled or which were switched off.
            Load();
        }

        /// <summary>Shows the vessel's settings and what the scan type, cube and objective allow.</summary>
        private void Load()
        {
            var vessel = Vessel;
            if (vessel == null)
                return;
            // Set before any property is written, so each change handler raised by those writes
            // returns at once.
            _loading = true;
            try
            {
                var api = Manager.ParentSchedule.UpcomingScansApi;
                var at = vessel.AcquisitionType();
                var cube = vessel.OpticsConfig.Cube;
                bool sna = Manager.SnaAnyColorCapable;
                // False when there is no API; the color rules below take this flag into account.
                bool isInternal = api?.IsSolletraOwnedDevice() ?? false;
                bool locked = vessel.ImmutablesOn;
                var validCodes = vessel.VesselType().ValidAcquisitionTypeCodes.ToList();

                AcquisitionTypeCode = at.TypeCode;
                IsSpheroid = at.IsSpheroid();
                UseMultiSpheroidAcqType = at.TypeCode == AcquisitionTypeCode.MultiSpheroid;
                // The single or multi spheroid choice exists only for spheroid scan types whose
                // vessel type allows both codes.
                IsSingleMultiSpheroidTypeAvailable = IsSpheroid && validCodes.Contains(AcquisitionTypeCode.Spheroid) && validCodes.Contains(AcquisitionTypeCode.MultiSpheroid);
                AllObjectives = api?.AllObjectives()?.ToList() ?? new List<Objective>();
                // The choice is also closed while the manager is editing or the vessel is locked,
                // and when the current objective with this cube is not valid for multi-spheroid
                // scanning.
                IsAcqTypeEnabled = IsSingleMultiSpheroidTypeAvailable && !Manager.IsEditing && !locked
                    && ScheduleVesselConstructionRules.GetValidObjectives(vessel.VesselType(), new[] { vessel.OpticsConfig.Objective }, cube, AcquisitionTypeCode.MultiSpheroid.ToAcquisitionType()).Any();

                var magnification = vessel.OpticsConfig.Objective.Magnification.TypeCode;
                var jobTypes = api?.GetValidJobTypes() ?? Enumerable.Empty<JobType>();
                // Cell-by-cell counts as licensed when the valid job types include either
                // sub-population type.
                IsCellByCellLicensed = jobTypes.Any(j => j.TypeCode == JobTypeCode.AdherentSubPopulation || j.TypeCode == JobTypeCode.SubPopulation);
                IsAdherentCellByCellVisible = at.SupportsAdherentCellByCell;
                UseAdherentCellByCell = vessel.AdherentCellByCell();
                IsNonAdherentCellByCell = vessel.NonAdherentCellByCell();
                // Standard scanning shows as selected whenever neither cell-by-cell mode is set on
                // the vessel.
                IsStandardScan = !UseAdherentCellByCell && !IsNonAdherentCellByCell;
                IsStandardScanEnabled = !Manager.IsEditing && !locked;
                // Adherent cell-by-cell needs the 10x objective and non-adherent the 20x; both
                // also need the licence and the same conditions as the standard option.
                IsAdherentCellByCellEnabled = IsStandardScanEnabled && IsCellByCellLicensed && magnification == ObjectiveMagnificationCode.x10;
                IsNonAdherentCellByCellEnabled = IsStandardScanEnabled && IsCellByCellLicensed && magnification == ObjectiveMagnificationCode.x20;

                var channels = vessel.ImageChannels;
                IsPhaseOn = channels.Phase.GetCollected();
                // Phase can be toggled only when the scan type neither requires phase nor requires
                // its channel to be collected.
                IsPhaseEnabled = !locked && !at.RequiresPhase && !at.RequiresPhaseChannelCollection;

                ConfiguredForColor1 = cube?.Colors?.Color1 != null;
                Color1Name = Cube.Color1NameSafe(cube);
                IsColor1On = channels.Colors.Color1Collected;
                // A color is editable only if the cube has it, the vessel is unlocked and the scan
                // type does not require that color for this cube.
                IsColor1Enabled = ConfiguredForColor1 && !locked && !at.RequiresColor1(cube, sna, isInternal);
                LoadTimes(cube?.Colors?.Color1, channels.Colors.Color1, at.ColorChannelAcquiresMovies(cube, ColorChannelTypeCode.C1, sna, isInternal), 1);

                ConfiguredForColor2 = cube?.Colors?.Color2 != null;
                Color2Name = Cube.Color2NameSafe(cube, false);
                IsColor2On = channels.Colors.Color2Collected;
                IsColor2Enabled = ConfiguredForColor2 && !locked && !at.RequiresColor2(cube, sna, isInternal);
                LoadTimes(cube?.Colors?.Color2, channels.Colors.Color2, at.ColorChannelAcquiresMovies(cube, ColorChannelTypeCode.C2, sna, isInternal), 2);

                ConfiguredForColor3 = cube?.Colors?.Color3 != null;
                Color3Name = Cube.Color3NameSafe(cube);
                IsColor3On = channels.Colors.Color3Collected;
                IsColor3Enabled = ConfiguredForColor3 && !locked && !at.RequiresColor3(cube, sna, isInternal);
                LoadTimes(cube?.Colors?.Color3, channels.Colors.Color3, at.ColorChannelAcquiresMovies(cube, ColorChannelTypeCode.C3, sna, isInternal), 3);

                // Computed after all channels are read, so Validate can tell whether at least one
                // is on.
                IsAnyChannelSelected = IsPhaseOn || IsColor1On || IsColor2On || IsColor3On;

                // Only objectives valid for the vessel type, cube and scan type are offered, and
                // the list is passed to the settings service.
                SupportedObjectives = ScheduleVesselConstructionRules.GetValidObjectives(vessel.VesselType(), AllObjectives, cube, at).ToList();
                ScanSettingsService?.UpdateObjectives(SupportedObjectives);
                SelectedObjective = vessel.OpticsConfig.Objective;
                // The objective picker is enabled only for an unlocked vessel with more than one
                // supported objective.
                IsObjectiveEnabled = !locked && SupportedObjectives.Count() > 1;

                IsWideModeAvailable = vessel.WideModeAvailable;
                UseWideMode = vessel.WideMode();
                // Wide mode is editable unless the vessel is locked or its rules force wide mode.
                IsWideModeEnabled = !locked && !vessel.Rules.ForceWideMode;
            }
            finally
            {
                _loading = false;
            }
        }

        private void LoadTimes(CubeColor cubeColor, ScheduleColorImageChannel channel, bool movie, int index)
        {
            // A missing cube color gives a 0..0 range; a missing channel gives acquisition and
            // stare times of 0.
            decimal min = cubeColor?.MinimumAcquisitionTime ?? 0, max = cubeColor?.MaximumAcquisitionTime ?? 0;
            decimal acq = channel?.GetAcquisitionTime() ?? 0, stare = channel?.GetStareTime() ?? 0;
            // All three colors share the same stare limits.
            const int minStare = IncuCyteConstants.Analysis.Ssa.StareTime_min_sec, maxStare = IncuCyteConstants.Analysis.Ssa.StareTime_max_sec;
            // Index 1 and 2 select colors 1 and 2; any other index fills color 3.
            switch (index)
            {
                case 1:
                    Color1MinAcqTime = min; Color1MaxAcqTime = max; Color1AcqTime = acq; Color1StareTime = stare;
                    Color1MinStareTime = minStare; Color1MaxStareTime = maxStare; ConfiguredForColor1Movie = movie;
                    break;
                case 2:
                    Color2MinAcqTime = min; Color2MaxAcqTime = max; Color2AcqTime = acq; Color2StareTime = stare;
                    Color2MinStareTime = minStare; Color2MaxStareTime = maxStare; ConfiguredForColor2Movie = movie;
                    break;
                default:
                    Color3MinAcqTime = min; Color3MaxAcqTime = max; Color3AcqTime = acq; Color3StareTime = stare;
                    Color3MinStareTime = minStare; Color3MaxStareTime = maxStare; ConfiguredForColor3Movie = movie;
                    break;
            }
        }
    }
}
