/*
 * Produces full Uris for image, histogram and related files by resolving a file name against a
 * directory Uri from an IcPathUriMaker. The file names come from IcResNamer or from format strings
 * in this class. Factory methods create the pather for a remote device, the local device or an
 * archive, and the constructor stores it beside its own IcResNamer. Scan-vessel methods read
 * ProcDefImageUseConfig to choose between the image-stack directory and the scan-vessel directory.
 * Job, background, histogram-image and SWIM methods use the job-scan, job temp or SWIM
 * directories. Each result comes from new Uri(base, relative), so whether the base ends in '/'
 * decides whether its last segment is kept.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Images;
    using Models.Domain.Images.AcquisitionTypes.Chemotaxis;
    using Models.Domain.Images.ColorImages;
    using Models.Domain.Images.ColorImages.ChannelTypes;
    using Models.Domain.Images.ColorImages.Histograms;
    using Models.Domain.Images.DeepView;
    using Models.Domain.Jobs;
    using Models.Domain.Jobs.JobImages.Backgrounds;
    using Models.Domain.Vessels;

    public class IcResUriMaker
    {
        #region Constructors

        
        /// <summary>
        /// The pather is asserted non-null; ResNamer is always a new instance created here and is
        /// never passed in.
        /// </summary>
        public IcResUriMaker(IcPathUriMaker aPather)
        {
            SnAssert.NotNull(aPather);
            this.Pather = aPather;
            this.ResNamer = new IcResNamer();
        }


        /// <summary>
        /// The descriptor is passed unchanged to IcPathUriMaker.CreateForRemoteDevice.
        /// </summary>
        public static IcResUriMaker CreateForRemoteDevice(String deviceDescriptor)
        {
            return new IcResUriMaker(IcPathUriMaker.CreateForRemoteDevice(deviceDescriptor));
        }

        public static IcResUriMaker CreateForLocalDevice()
        {
            return new IcResUriMaker(IcPathUriMaker.CreateForLocalDevice());
        }

        public static IcResUriMaker CreateForArchive(String archiveDirUri)
        {
            return new IcResUriMaker(IcPathUriMaker.CreateForArchive(archiveDirUri));
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// The setter is private and only the constructor assigns it; the extended subclass hides
        /// this property with a typed one.
        /// </summary>
        public IcPathUriMaker Pather { get; private set; }
        public IcResNamer ResNamer { get; private set; }
        #endregion //Properties

        #region - -   Scan Vessel Histogram   - -


        /// <summary>
        /// File name is
        /// "&lt;type&gt;-&lt;dimensionality&gt;&lt;topOrBottom&gt;&lt;component&gt;.ehf"; the two
        /// string arguments are inserted as given, with no separator, so any hyphen must come from
        /// the caller.
        /// </summary>
        public Uri ScanVesselHistogram(ScanDateTime sdt, Int32 vesselID
            , String fileNameImageTypeComponentOrNone
            , String topOrBottomOrNothing
            , HistogramDimensionality dimensionality, HistogramType type)
        {
            var baseUri = Pather.ScanVessel(sdt, vesselID);
            String extensionString = ".ehf";
            // With type id T, dimensionality id D, "Top" and "Phase" the name is
            // "T-DTopPhase.ehf".
            var fileName = "{0}-{1}{2}{3}{4}".FormatSafe(type.IdForPathing()
                , dimensionality.IdForPathing()
                , topOrBottomOrNothing
                , fileNameImageTypeComponentOrNone
                , extensionString);
            
            return new Uri(baseUri, fileName);
        }
        #endregion //- -   Scan Vessel Histogram   - -

        #region   - -   Job Histogram   - -

        public Uri JobVesselHistogram(Int32 jobID, ScanDateTime scanDateTime
            , ColorBackgroundImageType imageType)
        {
            // Each ColorBackgroundImageType overload forwards its FileNameImageTypeComponent to
            // the string overload.
            return  this.JobVesselHistogram(jobID, scanDateTime, imageType.FileNameImageTypeComponent);
        }

        public Uri JobVesselHistogram(Int32 jobID, ScanDateTime scanDateTime
            , String fileNameImageTypeComponent)
        {
            var baseUri = Pather.JobScan(jobID, scanDateTime);
            // The vessel histogram sits in the job-scan directory as
            // "VesselHistogram-<component>.ehf".
            var fileName = "VesselHistogram-{0}{1}".FormatSafe(fileNameImageTypeComponent, ".ehf");

            return new Uri(baseUri, fileName);
        }

        public Uri JobSwellHistogram(Int32 jobID, ScanDateTime scanDateTime
            , ColorBackgroundImageType imageType)
        {
            return JobSwellHistogram(jobID, scanDateTime, imageType.FileNameImageTypeComponent);
        }


        public Uri JobSwellHistogram(Int32 jobID, ScanDateTime scanDateTime
            , String fileNameImageTypeComponent)
        {
            var baseUri = Pather.JobScan(jobID, scanDateTime);
            // The "SwellHistograms-" prefix keeps this file apart from the vessel histogram in the
            // same job-scan directory.
            var fileName = "SwellHistograms-{0}{1}".FormatSafe(fileNameImageTypeComponent, ".ehf");
            return new Uri(baseUri, fileName);
        }

        #endregion //- -   Job Histogram   - -

        #region - -   Scan Vessel   - -


        public Uri ScanVesselImage(
              IScanVesselImageStackIdentifier ident
            , ScanVesselImageType imageType
            , ImageFileTypeCode fileType
            , ProcDefImageUseConfig config = null
            )
        {
            // A null config is replaced through ValueOrDefault before its flags and chip info are
            // read.
            config      = ProcDefImageUseConfig.ValueOrDefault(config);
            // ProcDefImageStackPrivateUsage true selects the image-stack directory and false the
            // scan-vessel directory; both are keyed by the same scan time and vessel ID.
            var baseUri = (config.ProcDefImageStackPrivateUsage ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            // ChipInfo from the config is passed into the file name, so different chips of the
            // same site resolve to different files.
            var file    = ResNamer.ScanVesselImage(ident.Swell, ident.SwellSite, imageType, fileType, config.ChipInfo);
            return new Uri(baseUri, file);
        }


        public Uri SSAColorRangeImage(IScanVesselImageStackIdentifier ident
            , ImageFileTypeCode fileType, String fileNameImageTypeComponent, ProcDefImageUseConfig config = null, bool createPyramidUri = false)
        {
            config      = ProcDefImageUseConfig.ValueOrDefault(config);
            var baseUri = (config.ProcDefImageStackPrivateUsage ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            // The type component is taken as a raw string, not from an image type object.
            var file    = ResNamer.SSAColorRangeImage(ident.Swell, ident.SwellSite, fileNameImageTypeComponent, fileType);
            return new Uri(baseUri, file);
        }

        public Uri SsaMovieImage(ScanVesselImageStackIdentifier ident
                               , ImageFileTypeCode fileType
                               , ColorChannelType ct
                               , ProcDefImageUseConfig config = null)
        {
            config = ProcDefImageUseConfig.ValueOrDefault(config);
            var baseUri = (config.ProcDefImageStackPrivateUsage 
                         ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                         : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            // ResNamer fixes the extension to TiffGray8 for movie images.
            var file = ResNamer.SsaMovieImage(ident.Swell, ident.SwellSite, ct);
            return new Uri(baseUri, file);
        }



        /// <summary>
        /// The top and bottom chemotaxis methods differ only in which ResNamer method supplies the
        /// file name.
        /// </summary>
        public Uri ChemoPhaseTopStrengthImage(IScanVesselImageStackIdentifier ident
            , ImageFileTypeCode fileType, ProcDefImageUseConfig config = null, bool createPyramidUri = false)
        {
            config      = ProcDefImageUseConfig.ValueOrDefault(config);
            var baseUri = (config.ProcDefImageStackPrivateUsage ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            var file    = ResNamer.ChemoPhaseTopStrengthImage(ident.Swell, ident.SwellSite, fileType, createPyramidUri);
            return new Uri(baseUri, file);
        }

        public Uri ChemoPhaseBottomStrengthImage(IScanVesselImageStackIdentifier ident
            , ImageFileTypeCode fileType, ProcDefImageUseConfig config = null, bool createPyramidUri = false)
        {
            config      = ProcDefImageUseConfig.ValueOrDefault(config);
            var baseUri = (config.ProcDefImageStackPrivateUsage ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            var file    = ResNamer.ChemoPhaseBottomStrengthImage(ident.Swell, ident.SwellSite, fileType, createPyramidUri);
            return new Uri(baseUri, file);
        }

        /// <summary>
        /// The file type is fixed by AdherentSubPopSeedImage, so no file type parameter is needed.
        /// </summary>
        public Uri AdherentSubPopSeedImage(IScanVesselImageStackIdentifier ident, ProcDefImageUseConfig config = null, bool createPyramidUri = false)
        {
            config      = ProcDefImageUseConfig.ValueOrDefault(config);
            var baseUri = (config.ProcDefImageStackPrivateUsage ? Pather.ImageStacks(ident.ScanDateTime, ident.VesselID) 
                : Pather.ScanVessel(ident.ScanDateTime, ident.VesselID));
            var file    = ResNamer.GetAdherentSubPopSeedImagePath(ident.Swell, ident.SwellSite, createPyramidUri);
            return new Uri(baseUri, file);
        }
        #endregion //- -   Scan Vessel   - -

        #region Job

        public Uri JobImageTypical(ImageStackIdentifier ident, JobImageType imageType, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            // Unpacks the job ID and the scan time, swell and site of the nested scan-vessel
            // identifier.
            return JobImageTypical(ident.JobID, ident.ScanVesselIdentifier.ScanDateTime, ident.ScanVesselIdentifier.Swell, ident.ScanVesselIdentifier.SwellSite, imageType, fileType, createPyramidUri);
        }


        public Uri JobImageTypical(Int32 jobID, ScanDateTime sdt, Swell sw, SwellSite sws, JobImageType imageType, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            // The job-scan directory is keyed by job and scan time only; the vessel ID does not
            // enter this Uri.
            var baseUri = Pather.JobScan(jobID, sdt);
            var file = ResNamer.JobImageTypical(sw, sws, imageType, fileType, createPyramidUri);
            return new Uri(baseUri, file);
        }


        public Uri JobImageTypicalSourceless(ImageStackIdentifier ident, JobImageType imageType, ImageFileTypeCode fileType)
        {
            return JobImageTypicalSourceless(ident.JobID, ident.ScanVesselIdentifier.ScanDateTime, ident.ScanVesselIdentifier.Swell, ident.ScanVesselIdentifier.SwellSite, imageType, fileType);
        }


        public Uri JobImageTypicalSourceless(Int32 jobID, ScanDateTime sdt, Swell sw, SwellSite sws, JobImageType imageType, ImageFileTypeCode fileType)
        {
            // Same directory as JobImageTypical; only the file name omits the pyramid option.
            var baseUri = Pather.JobScan(jobID, sdt);
            var file = ResNamer.JobImageTypicalSourceless(sw, sws, imageType, fileType);
            return new Uri(baseUri, file);
        }
        #endregion //Job

        #region   - -   Background Image - -
        public Uri BackgroundImage(Int32 jobID, ScanDateTime sdt, Swell sw, SwellSite sws, ColorBackgroundImageType imageType, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            // Backgrounds share the job-scan directory and the JobImageTypical naming pattern.
            var baseUri = Pather.JobScan(jobID, sdt);
            var file = ResNamer.BackgroundImage(sw, sws, imageType, fileType, createPyramidUri);
            return new Uri(baseUri, file);
        }
        #endregion //- -   Background Image - -

        #region   - -   Job Temp   - -

        public Uri ImageHistogram(Int32 jobID, ScanDateTime sdt, Swell sw, SwellSite sws, IHistogramImageType imageType)
        {
            // Histogram images go to the job-scan temp ("SnTemp" style) directory, not to the
            // job-scan directory itself.
            var baseUri = Pather.JobScanTemp(jobID, sdt);
            var file = ResNamer.ImageHistogram(sw, sws, imageType);
            return new Uri(baseUri, file);
        }

        public Uri SwimImage(Int32 jobID, Swell sw, SwellSite sws, bool createPyramidUri = false)
        {
            // The SWIM directory depends only on the job ID, so for one pather every scan of a job
            // maps to the same SWIM file per swell site and pyramid flag.
            var baseUri = Pather.Swim(jobID);
            var file = ResNamer.SwimImage(sw, sws, createPyramidUri);
            return new Uri(baseUri, file);
        }
        #endregion //- -   Job Temp   - -
    }
}
