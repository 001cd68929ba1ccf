/*
 * Base for image types of color channels in a scanned vessel. It fixes storage as 16-bit gray: two
 * bytes per pixel, Gray16 TIFF on disk, with scale and bias applied. Creating the actual color
 * image and the two-dimensional histogram spec is left to subclasses. Display names, color maps,
 * calibration sets and channel configs are looked up by this type's ColorChannelType through the
 * acquisition type, the user preferences or the manager passed in. Both image-creation paths
 * resolve the cube color display name from the CubeColorSet and then call the abstract
 * CreateColorImage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.StorageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Used to attach specific behavior to color scan vessel types.
    /// </summary>
    public abstract class ColorImageType : ScanVesselImageType, IDvColorImageImageType, IImageType
    {
        /// <summary>
        /// pass in a retrySpec for overlay renderers
        /// </summary>
        public abstract IColorImage CreateColorImage(IScanVesselImageServices svcs, ColorImageSetLoadingContext loadContext, IScanVesselImageStackIdentifier i, string cubeColorName, IReadOnlyRetrySpec retrySpec,
                                                     ProcDefImageUseConfig config = null);

        public abstract bool CanHaveBackSub { get; }
        /// <summary>
        /// Storage is always Gray16ImageStorageType; only the channel type passed in varies between
        /// subclasses.
        /// </summary>
        protected ColorImageType(IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelType channelType )
            : base(channelType, new Gray16ImageStorageType())
        {
        }

        public bool IsScaledImageType { get { return false; } }

        /// <summary>
        /// Hides the base property with a narrower type; the cast throws InvalidCastException on
        /// read if the base channel type is not a ColorChannelType.
        /// </summary>
        public new ColorChannelType ChannelType
        {
            get
            {
                return (ColorChannelType)base.ChannelType;
            }
        }

        /// <summary>
        /// Converts the scan vessel type code on every read; nothing is cached.
        /// </summary>
        public ScanVesselColorImageTypeCode ColorTypeCode { get { return TypeCode.ToColorImageTypeCode(); } }

        /// <summary>
        /// Indexes the calibration sets by this channel type. ColorCalValSets returns null when it
        /// holds no entry for the channel's CodeColor, so callers must handle null.
        /// </summary>
        public override ColorCalValSet PickColorCalValSet(ColorCalValSets sets)
        {
            return sets[ChannelType];
        }
        public bool SupportsUnmix
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Returns the cube color name unchanged. FriendlyName and the overload taking a Cube both
        /// route through this method, so an override here changes both.
        /// </summary>
        public virtual String GetDisplayName(String cubeColorName)
        {
            return cubeColorName;
        }

        public String GetDisplayName(Cube cube, AcquisitionType at)
        {
            // Resolves this channel's color on the cube, then the acquisition type's display name
            // for that color, then passes the name through the virtual overload.
            return GetDisplayName(at.GetCubeColorDisplayName(ChannelType.CubeColor(cube)));
        }


        /// <summary>
        /// Because the base name goes through GetDisplayName, the color map lookup and the chemo
        /// preference prefix, which are keyed by FriendlyName, follow any override.
        /// </summary>
        public override string FriendlyName { get { return GetDisplayName(base.FriendlyName); } }

        public virtual IEnumerable<ScanVesselImageTypeCode> UnmixPartnerCode
        {
            get { return ToC1C2PartnerCode; }
        }

        protected IEnumerable<ScanVesselImageTypeCode> ToC1C2PartnerCode
        {
            get
            {
                // Maps the scan vessel code to a color image code, takes that code's partners and
                // maps each one back to a scan vessel code. The sequence is lazy and is recomputed
                // on each enumeration.
                return TypeCode.ToColorImageTypeCode().ToPartner().Select(t=>t.ToScanVesselImageTypeCode());

            }
        }


        /// <summary>
        /// True if is a color image, say red\green, not phase, and not snapshot.
        /// </summary>
        public override bool IsColor { get { return true; } }

        /// <summary>
        /// Two bytes per pixel matches the 16-bit gray storage set in the constructor and the
        /// TiffGray16 file type.
        /// </summary>
        public override int BytesPerPixel { get { return 2; } }

        public override bool UseScaleAndBias { get { return true; } }

        public IColorImage CreateColorImageForAlysJob(IScanVesselImageFactory f, ColorImageSetLoadingContext loadContext,ScanVesselImageStackIdentifier i, AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec retrySpec)
        {
            // Looks up this channel's cube color in the set and uses the acquisition type's
            // display name for it as the image name.
            var name = acqT.GetCubeColorDisplayName(colors[ChannelType]);
            return CreateColorImage(f.Services,loadContext, i, name, retrySpec);
        }


        public override IScanVesselImage CreateScanVesselImageForAsSavedExport(IScanVesselImageFactory f, IScanVesselImageStackIdentifier i, AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes,
                                                                                        IReadOnlyRetrySpec retrySpec)
        {
            var cubeColor = colors[ChannelType];
            // Export builds its own loading context from the services, this type, the unmix pairs,
            // the acquisition type, the identifier and the retry spec. CreateColorImageForAlysJob
            // instead takes its context from the caller.
            var loadContext=ColorImageSetLoadingContext.CreateForAsSavedExport(f.Services,this, unmixes, acqT, i, retrySpec);
            return CreateColorImage(f.Services,loadContext, i, cubeColorName: acqT.GetCubeColorDisplayName(cubeColor),retrySpec:retrySpec);

        }

        protected String GetChemoUserPrefPrefix()
        {
            // Produces "Chemo " followed by FriendlyName, so it follows any display-name override.
            return "Chemo {0}".FormatSafe(FriendlyName);
        }

        public override int ImageTypeBlenderGroupOffset0 { get { return 1; } }

        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            return manager.ColorConfigList;
        }

        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            // Registers in the color config list whatever the acquisition type; the result is what
            // AddIfAbsent reports.
            return manager.ColorConfigList.AddIfAbsent(this);
        }
        public override ImageFileTypeCode FileTypeOnDisk
        {
            get
            {
                return ImageFileTypeCode.TiffGray16;
            }
        }
        public DvColorChannelTypeCode ColorChannelTypeCode { get { return DvColorChannelTypeCode.FLRStandard; } }
        public ColorMapCode ColorMap(IncuCyteUserPreferences userPrefs)
        {
            // Color maps are stored by friendly name, so types that share a friendly name share a
            // map.
            return userPrefs.GetColorMapCode(FriendlyName);
        }
        public void UpdateUnmixing(DvColorChannelConfig config, IEnumerable<VesselUnmixPair> colorUnmixes, IEnumerable<ColorChannelType> collectedColors)
        {
            // Replaces the config's unmixing coefficients with pairs built for this channel from
            // the unmix list and the colors actually collected.
            config.UnmixingCoeff = VesselUnmixPair.CreatePairs(colorUnmixes, ChannelType, collectedColors);
        }

        /// <summary>
        /// With two or more color channels the subclass builds a two-dimensional spec; with fewer,
        /// a one-dimensional spec is built here.
        /// </summary>
        public TempDvColorHistogramSpecPlaceHolder CreateHistogramSpec(Int32 colorChannelCount, DvEngineColorChannelConfigList dvEngineColorChannelConfigList)
        {
            //we need the configurations here...
            //this is when we find the partner channelIDs.
            if (colorChannelCount >= 2)
            {
                return Create2DHistogramSpec(dvEngineColorChannelConfigList);
            }
            // The channel IDs of every config whose image type equals this one become the partner
            // IDs. With one channel this is typically just this type's own channel.
            var p = dvEngineColorChannelConfigList.ChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                                             .Where(c => c.ImageType.EqualTypes(this))
                                             .Select(c => (UInt32)c.ChannelID);
            var r = new TempDvColorHistogramSpecPlaceHolder
            {
                HistogramMode = DvColorHistogramModeCode.OneDim,
                PartnerChannelIDs = p,
            };
            return r;

        }

        protected abstract TempDvColorHistogramSpecPlaceHolder Create2DHistogramSpec(DvEngineColorChannelConfigList dvEngineColorChannelConfigList);

        public abstract JobImageType MyImprovedImageType(Boolean isDualPlaneAnalysis);
        public Dv1DHistogramRequestSpec Create1DHistogramRequestSpec(int vesselID, int jobID, ScanDateTime scanDateTime, DvDataRequestType dataRequestType)
        {

            return new Dv1DScanVesselHistogramRequestSpec(vesselID, scanDateTime, TypeCode.ToColorImageTypeCode(), dataRequestType);
        }

        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, IEnumerable<JobImageType> improvedTypes, bool isDualPlaneAnalysis)
        {
            // Finds the improved type whose code matches this type's improved type for the given
            // plane mode. MyImprovedImageType is re-evaluated for each candidate.
            var pit = improvedTypes.Where(i => i.TypeCode == MyImprovedImageType(isDualPlaneAnalysis).TypeCode).FirstOrDefault();
            // If the list holds no matching improved type, a plain color control is created
            // instead.
            if (pit == null)
            {
                return factory.CreateColorControl(this);
            }
            return factory.CreateColorImprovedControl(this, pit);
        }

        public float GetAutoScaleMin(IncuCyteUserPreferences prefs)
        {
            // Auto-scale bounds come straight from user preferences and are the same for every
            // color type.
            return prefs.AutoScaleLowerThreshold;
        }

        public float GetAutoScaleMax(IncuCyteUserPreferences prefs)
        {
            return prefs.AutoScaleUpperThreshold;
        }

        public virtual string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest)
        {
            // A raw value of 65535, the 16-bit maximum, is reported as outside the well instead of
            // as an intensity.
            if(tts.GetColorRawValue(ttChannelID) == 65535f)
                return "  Outside of well";

            var mainValue = tts.GetColorTooltip(ttChannelID);
            var cubeColor = ChannelType.CubeColor(cube);
            var cubeColorName = at.GetCubeColorDisplayName(cubeColor);
            var cubeColorUnit = at.GetCubeColorDisplayUnits(cubeColor);

            // Calibration tests show two decimal places and normal display shows one. Both put the
            // color name on its own line above the indented intensity and its unit.
            if(isCalTest)
                return "{2}{3}  Pixel Intensity: {0:0.00} {1}".FormatSafe(mainValue, cubeColorUnit, cubeColorName,
                                                                          Environment.NewLine);

            
            return "{2}{3}  Pixel Intensity: {0:0.0} {1}".FormatSafe(mainValue, cubeColorUnit, cubeColorName,
                                                                      Environment.NewLine);

        }

        public Task<DvColorMetadata> FetchColorMetaData(DvDataFetcher fetcher, DvColorMetaDataRequestSpec spec, JobTaskResult result)
        {
            // Delegates to the fetcher with the spec alone.
            return fetcher.DoFetchColorMetaData(spec);
        }

        public DvColorMetaDataRequestSpec CreateColorMetaDataRequestSpec(uint channelID, ScanVessel scanVessel, int? jobID)
        {
            // The spec is built from the channel, the vessel and this type.
            return new DvColorMetaDataRequestSpec(channelID, scanVessel, this);
        }
    }
}
