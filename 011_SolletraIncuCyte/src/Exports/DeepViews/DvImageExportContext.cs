using System;
using System.Drawing;

using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Exports.DeepViews
{
    /// <summary>
    /// Holds the settings and derived vessel facts for one deep-view export of a scan vessel. It
    /// also decides which scan times to export.
    /// </summary>
    public class DvImageExportContext
    {
        /// <summary>
        /// Construct a context for exports of deep view images
        /// </summary>
        /// <param name="sv">the scan-vessel</param>
        /// <param name="job">the job, may be null</param>
        /// <param name="initialExperimentTime">the first time the user pressed the start button</param>
        /// <param name="imageContext">the job image export context</param>
        /// <param name="designerSettings">the desired settings for our export FormatProviders.SequenceProcessorControllers.IPictureProcessorController</param>
        public DvImageExportContext(ScanVessel sv, Job job, ScanDateTime initialExperimentTime,
                                    ImageExportProviderContext imageContext, ScanDateTime vesselFirstScan,
                                    ExportDesignerSettingsContext designerSettings, bool isQuickExport, IDeepViewUiState uiState)
        {
            ImageExportProviderContext = imageContext;
            Vessel = sv;
            Job = job;
            IsMovie = true;
            IsAsDisplayed = true;
            ExportTimes = new List<ScanDateTime>();
            ExportSites = new List<ImageSite>();
            // Taken from the vessel, not from the initialExperimentTime argument. It is the single
            // time used by a quick export.
            InitialScanDateTime = sv.ScanTime();
            InitialExperimentTime = initialExperimentTime;
            AllDescriptions = ImageExportProviderContext.ImageExportProvider.ExportFormatProviderDescriptions().ToList();
            IsLargeImageSize = sv.ImageSize().RequiresLargeImageWarningForExport();
            IsAllWell = sv.AcquisitionType().AllWell;
            SwellTerminology = sv.VesselType().Terminology.GetImagableAreaName(false);
            VesselFirstScan = vesselFirstScan;
            // A null job gives ColorMapCode.None.
            ColorMap = job?.JobType.ScaledColorMap ?? ColorMapCode.None;
            // Each of these three reads gives null when no colormap config exists, so callers must
            // handle missing values. Min and max are kept as text with two decimals, for example
            // 1.5 becomes "1.50".
            ColorMapIsAutoScaleBySwell = uiState.ConfigManager.GetConfigForColormap()?.IsAutoScaledBySwell;
            ColorMapMax = uiState.ConfigManager.GetConfigForColormap()?.ColorConfig.Range.Max.ToString("F2");
            ColorMapMin = uiState.ConfigManager.GetConfigForColormap()?.ColorConfig.Range.Min.ToString("F2");
            ExportDesignerQuality = designerSettings.Quality;
            ExportDesignerScale = designerSettings.Scale;
            ExportDesignerFps = designerSettings.FramesPerSecond;
            ExportDesignerCropPercent = designerSettings.CropPercent;
            DesignerSettings = designerSettings;
            _isQuickExport = isQuickExport;
            _uiState = uiState;
        }
        public bool? ColorMapIsAutoScaleBySwell { get; private set; }
        public string ColorMapMax { get; private set; }
        public string ColorMapMin { get; private set; }

        public bool IsMovie { get; set; }

        public bool IsAsDisplayed { get; set; }

        public IEnumerable<ScanDateTime> ExportTimes { get; set; }

        public int ExportSitesImagesPerWell { get; set; }

        public IEnumerable<ImageSite> ExportSites { get; set; }

        public ISequenceProcessorFactory SelectedFactory { get; set; }

        public ImageExportProviderContext ImageExportProviderContext { get; set; }

        public GenericImageFormatProviderDescription SelectedImageType { get; set; }

        public SequenceExportFileInfo SequenceExportFileInfo { get; set; }

        public ExportDesignerConfig ExportDesignerConfig { get; set; }

        public bool ShowAbsoluteTimeInFilenames { get; set; }

        /// <summary>
        /// The limits depend on IsMovie at the time of the call. Switching between movie and image
        /// set changes the limits used from then on.
        /// </summary>
        public ExportSizeLimits ExportSizeLimits
        {
            get
            {
                return IsMovie ? MovieExportSizeLimits : ImageSetExportSizeLimits;
            }
        }

        /// <summary>
        /// Gets the maximum size of the movie export.
        /// </summary>
        private ExportSizeLimits MovieExportSizeLimits
        {
            get
            {
                if (_movieSizeLimits == null)
                {
                    // Movies are capped. The four values are passed as they stand to
                    // ExportSizeLimits.
                    _movieSizeLimits = new ExportSizeLimits(IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxWidth, IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxHeight, IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitWidth, IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitHeight);
                }
                return _movieSizeLimits;
            }
        }

        /// <summary>
        /// Gets the maximum size of the image set export.
        /// </summary>
        private ExportSizeLimits ImageSetExportSizeLimits
        {
            get
            {
                if (_imageSetLimits == null)
                {
                    // Image sets use the default limits of ExportSizeLimits.
                    _imageSetLimits = new ExportSizeLimits();
                }
                return _imageSetLimits;
            }
        }

        private ExportSizeLimits _movieSizeLimits;
        private ExportSizeLimits _imageSetLimits;

        public ImageExportFormatGroup ExportFormatGroup { get; set; }

        public ScanVessel Vessel
        {
            get;
            private set;
        }

        public int VesselId
        {
            // Needs a non-null Vessel. The constructor already dereferences it, so a null vessel
            // fails there first.
            get { return Vessel.ID(); }
        }

        public int? JobId
        {
            // Null when the export has no job.
            get { return Job?.ID; }
        }

        public Job Job { get; private set; }
        public ScanDateTime InitialScanDateTime
        {
            get;
            private set;
        }
        public ScanDateTime InitialExperimentTime
        {
            get;
            private set;
        }
        public ScanDateTime VesselFirstScan { get; private set; }
        public IEnumerable<GenericImageFormatProviderDescription> AllDescriptions { get; private set; }
        public bool IsLargeImageSize { get; private set; }

        /// <summary>
        /// Gets a value indicating if this export context applies to an AllWell vessel.
        /// </summary>
        public bool IsAllWell { get; private set; }


        /// <summary>
        /// Gets a string that tells what term IncuCyte uses for the vessel's imagable area
        /// </summary>
        public String SwellTerminology { get; private set; }

        /// <summary>
        /// Gets/sets the quality setting used for exports done from the designer.
        /// </summary>
        public int ExportDesignerQuality { get; set; }

        /// <summary>
        /// Gets/sets the fps setting used for exports done from the designer.
        /// </summary>
        public int ExportDesignerFps { get; set; }

        /// <summary>
        /// Gets/sets the scale setting used for exports done from the designer.
        /// </summary>
        public float ExportDesignerScale { get; set; }

        /// <summary>
        /// Gets/sets the crop percent setting used for exports done from the designer.
        /// </summary>
        public RectangleF ExportDesignerCropPercent { get; set; }

        /// <summary>
        /// Gets the values for the various settings used for exports done from the designer.
        /// </summary>
        public ExportDesignerSettingsContext DesignerSettings { get; private set; }

        public ColorMapCode ColorMap { get; set; }

        /// <summary>
        /// Gets the timepoints for the required image.
        /// </summary>
        public IEnumerable<ScanDateTime> GetScanTimesForImageSite(ImageSite obj)
        {
            return GetScanTimesForImageSites(new List<ImageSite> {obj});
        }

        public IEnumerable<ScanDateTime> GetScanTimesForImageSites()
        {
            return GetScanTimesForImageSites(ExportSites);
        }

        private bool _isQuickExport;
        private IDeepViewUiState _uiState;

        /// <summary>
        /// A quick export always gives just the vessel's scan time and ignores the site selection.
        /// Otherwise the time range patterns of the UI state pick the times for the given sites.
        /// </summary>
        private IEnumerable<ScanDateTime> GetScanTimesForImageSites(IEnumerable<ImageSite> sites)
        {
            if (_isQuickExport)
            {
                return new List<ScanDateTime> {InitialScanDateTime};
            }

            return _uiState.TimeRangeScanPatterns.GetScanTimesForVesselAndImageSites(sites, VesselId, ExportSitesImagesPerWell);
        }
    }

    /// <summary>
    /// Designer export settings. The defaults are quality 9, scale 1, one frame per second, and a
    /// crop covering the whole image (0,0 to 1,1 as fractions).
    /// </summary>
    public class ExportDesignerSettingsContext
    {
        /// <summary>
        /// Gets/sets the quality setting used for exports done from the designer.
        /// </summary>
        public int Quality { get; set; } = 9;

        /// <summary>
        /// Gets/sets the scale setting used for exports done from the designer.
        /// </summary>
        public float Scale { get; set; } = 1f;

        /// <summary>
        /// Gets/sets the crop percent setting used for exports done from the designer.
        /// </summary>
        public RectangleF CropPercent { get; set; } = new RectangleF(0,0,1,1);

        /// <summary>
        /// Gets/sets the fps setting used for exports done from the designer.
        /// </summary>
        public int FramesPerSecond { get; set; } = 1;

    }
}
