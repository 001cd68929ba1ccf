using System;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// The vessel a saved graph was drawn from: the scanned vessel, the job, the grouping, the
    /// metric and the palette the series were coloured with.
    /// </summary>
    public class SavedGraphVessel
    {
        public SavedGraphVessel(ScanVessel vessel)
        {
            ScanVessel = vessel;
        }

        public SavedGraphVessel(Guid graphID, ScanVessel vessel, Job job, RegionGroup groupBy, ITimePlotMetric metric)
            : this(vessel)
        {
            GraphID = graphID;
            Job = job;
            GroupBy = groupBy;
            TimePlotMetric = metric;
        }

        public SavedGraphVessel(Guid graphID, ScanVessel vessel, Job job, RegionGroup groupBy, IHistogramMetric metric)
            : this(vessel)
        {
            GraphID = graphID;
            Job = job;
            GroupBy = groupBy;
            HistogramMetric = metric;
        }

        /// <summary>
        /// A vessel read back from a graph file: what was saved, without the live vessel.
        /// </summary>
        public SavedGraphVessel(Guid graphID, int vesselID, RegionGroup groupBy, string paletteName, VesselDocumentation documentation)
        {
            GraphID = graphID;
            _vesselID = vesselID;
            GroupBy = groupBy;
            PaletteName = paletteName;
            _documentation = documentation;
        }

        private readonly int _vesselID;
        private readonly VesselDocumentation _documentation;

        public Guid GraphID { get; set; }

        public int VesselID => ScanVessel?.ID() ?? _vesselID;

        public ScanVessel ScanVessel { get; }

        public Job Job { get; }

        public RegionGroup GroupBy { get; set; }

        public ITimePlotMetric TimePlotMetric { get; }

        public IHistogramMetric HistogramMetric { get; }

        public string PaletteName { get; set; }

        public VesselDocumentation VesselDocumentation => ScanVessel?.Documentation() ?? _documentation;

        public VesselType VesselType => ScanVessel?.VesselType();

        public AcquisitionType AcquisitionType => ScanVessel?.AcquisitionType();

        public string MetricName => TimePlotMetric?.Text ?? HistogramMetric?.Text;

        /// <summary>The vessel line the metric export heads its data with.</summary>
        public string VesselShortDescription => "Vessel Name: " + VesselDocumentation?.Label;

        /// <summary>The vessel line, then the metric, the vessel's documentation and the analysis job.</summary>
        public string VesselLongDescription => string.Join(Environment.NewLine, VesselShortDescription, "Metric: " + MetricName,
            "Cell Type: " + VesselDocumentation?.CellType, "Passage: " + VesselDocumentation?.Passage, "Notes: " + VesselDocumentation?.Notes)
            + (Job == null ? string.Empty : Environment.NewLine + "Analysis: " + Job.Name);

        public bool IsMultiImagePerWell => ScanVessel?.ScanPattern()?.ImagesPerSwell > 1;

        public string ImagableAreaName => (VesselType?.Terminology ?? VesselTypeTerminology.Flask).GetImagableAreaName(false, AcquisitionType?.AllWell ?? false);
    }
}
