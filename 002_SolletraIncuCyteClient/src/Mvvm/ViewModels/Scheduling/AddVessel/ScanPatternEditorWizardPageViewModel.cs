/*
 * Edits the scan pattern of the vessel that the wizard manager is building. OnShown takes that
 * vessel, decides whether the image count can be chosen and loads the current count. Each later
 * edit (the selected wells, the image count or a sample pattern) replaces the vessel's pattern and
 * then calls Refresh. Refresh recomputes the estimated scan minutes and asks the editor service to
 * update the well selector. Validate accepts a pattern only if it has at least one well and the
 * vessel itself accepts it.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The vessel's scan pattern: which wells (or sectors) are scanned and how many images each,
    /// or the sample pattern for its type; each change goes into the vessel with its scan estimate.
    /// </summary>
    public class ScanPatternEditorWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public ScanPatternEditorWizardPageViewModel()
        {
            Title = "Scan Pattern";
            Description = "Select where the vessel is scanned.";
        }

        public virtual ScheduleVessel Vessel { get; protected set; }

        [BindableProperty(false)]
        public ScanPattern ModifiedScanPattern => Vessel?.ScanPattern();

        /// <summary>All-well scan types image each well whole, so the count is not offered.</summary>
        public virtual bool CanSetImageCount { get; protected set; }

        /// <summary>
        /// Typed as object for the binding; OnImagesPerSwellChanged converts it to an int.
        /// </summary>
        public virtual object ImagesPerSwell { get; set; }

        [BindableProperty(false)]
        public IEnumerable<int> ImageCounts => Vessel?.Rules.ValidImagesDensities ?? Enumerable.Empty<int>();

        [BindableProperty(false)]
        public string SwellDescription => Vessel?.VesselType()?.Terminology.GetImagableAreaName(false);

        public virtual int ScanDuration { get; protected set; }

        protected virtual IScanPatternEditorService ScanPatternEditorService => this.GetService<IScanPatternEditorService>();

        public override void OnShown()
        {
            Vessel = Manager.UpdatedVessel;
            CanSetImageCount = Vessel != null && !Vessel.AcquisitionType().AllWell;
            ImagesPerSwell = Vessel?.ScanPattern()?.ImagesPerSwell;
            Refresh();
        }

        public override bool Validate() => Vessel?.ScanPattern() != null && Vessel.ScanPattern().Swells.Any() && Vessel.IsValidScanPattern(Vessel.ScanPattern());

        [Command(false)]
        public void SetSelectedSwells(IEnumerable<Swell> swells)
        {
            var current = Vessel?.ScanPattern();
            // SequenceEqual also compares order, so the same wells in a different order still
            // produce a new pattern.
            if (current == null || swells.SequenceEqual(current.Swells))
                return;
            SetPattern(current.ImagesPerSwell, swells);
        }

        public void UseSamplePattern()
        {
            var sample = Manager.VesselWare.SampleScanPatterns.GetSamplePatternByVesselTypeID(Vessel.VesselType().ID, Vessel.OpticsConfig.Objective.Magnification, Vessel.AcquisitionType().AllWell);
            if (sample == null)
                return;
            // The pattern is replaced before ImagesPerSwell is set, so the change handler sees the
            // sample's count as current and does not rebuild a user pattern from it.
            Vessel.ScanPattern(sample);
            ImagesPerSwell = sample.ImagesPerSwell;
            Refresh();
        }

        public bool CanUseSamplePattern() => Vessel != null && Manager?.VesselWare != null;

        protected void OnImagesPerSwellChanged()
        {
            var current = Vessel?.ScanPattern();
            if (current == null || ImagesPerSwell == null)
                return;
            // Example: the current count is 4 and the user picks 9. If the vessel accepts 9, a new
            // pattern with 9 images per well is set; otherwise the vessel keeps 4 while the
            // property shows 9.
            int count = System.Convert.ToInt32(ImagesPerSwell);
            if (count != current.ImagesPerSwell && Vessel.IsValidImageDensity(count))
                SetPattern(count, current.Swells);
        }

        /// <summary>A user pattern with the given image count and wells replaces the vessel's.</summary>
        private void SetPattern(int imagesPerSwell, IEnumerable<Swell> swells)
        {
            var current = Vessel.ScanPattern();
            // The new pattern keeps the old name, vessel type and magnification; only the image
            // count and the wells change.
            var pattern = new UserScanPatternEditable(current.Name, current.VesselTypeID, imagesPerSwell, current.Magnification);
            pattern.Swells = new SwellList(swells);
            Vessel.ScanPattern(pattern);
            Refresh();
        }

        private void Refresh()
        {
            var estimator = Manager.ParentSchedule.UpcomingScansApi?.VesselScanDurationEstimator();
            // The estimate in seconds is divided by 60 before the conversion; with no pattern or
            // no estimator the duration shows 0.
            ScanDuration = Vessel?.ScanPattern() == null || estimator == null ? 0 : IcUtil.ConvertTotalScanMinutesToInt(estimator.EstimateVesselSeconds(Vessel) / 60);
            ScanPatternEditorService?.UpdateSwellSelector();
        }
    }
}
