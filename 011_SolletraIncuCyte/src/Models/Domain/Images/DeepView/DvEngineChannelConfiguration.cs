/*
 * Holds the per-channel display settings the DeepView engine keeps for a whole time course, saved
 * and restored with Json.NET. The abstract base carries the channel ID, the image type, a
 * serialized Expanded flag and an unsaved Hidden flag, and each subclass forwards On to its own
 * config object. The phase subclass wraps a DvPhaseChannelConfig seeded from user preferences. The
 * color base works out cube color names and initial unmixing coefficients from the vessel and job,
 * then calls abstract hooks for the wavelength color and the defaults. SetColorWavelength runs
 * before SetDefaults, so the defaults can read WavelengthColor.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
    using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Scans;

    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulation of customer Dv channel settings that
    /// will apply to the full image collection time course
    /// </summary>
    public abstract class DvEngineChannelConfiguration
    {
        /// <summary>
        /// Leaves ChannelID at 0 and ImageType null until Json.NET fills the private setters.
        /// </summary>
        [JsonConstructor]
        protected DvEngineChannelConfiguration() { }

        protected DvEngineChannelConfiguration(IImageType iType)
        {
            ImageType = iType;
        }

        protected DvEngineChannelConfiguration(int channelId, IImageType iType) : this(iType)
        {
            ChannelID = channelId;
        }   

        /// <summary>
        /// Assigned by the owning list when the entry is added, from its entry count; the lists
        /// sort on it.
        /// </summary>
        [JsonProperty]
        public int ChannelID { get; private set; }

        [JsonIgnore]
        public abstract bool IsAutoScaledBySwell { get; }

        [JsonProperty]
        public IImageType ImageType { get; private set; }

        [JsonIgnore]
        public abstract bool On { get; set; }

        /// <summary>
        /// Returns null when no image type is set.
        /// </summary>
        public override string ToString()
        {
            return ImageType?.ToString();
        }

        /// <summary>
        /// Not serialized, so every loaded configuration starts visible.
        /// </summary>
        [JsonIgnore]
        public bool Hidden { get; set; }

        [JsonProperty]
        public bool Expanded { get; set; }
    }


    public class DvEnginePhaseChannelConfiguration : DvEngineChannelConfiguration
    {
        /// <summary>
        /// Restores the saved phase settings without applying defaults again.
        /// </summary>
        [JsonConstructor]
        private DvEnginePhaseChannelConfiguration(
            int channelID,
            DvPhaseChannelConfig phaseConfig,
            IDvPhaseImageType imageType)
            : base(channelID, imageType)
        {
            PhaseConfig = phaseConfig;
        }

        public DvEnginePhaseChannelConfiguration(
            int channelId,
            IDvPhaseImageType imageType,
            IncuCyteUserPreferences userPrefs,
            AcquisitionType at) : base(channelId, imageType)
        {
            // Defaults read ImageType, which the base constructor has already set.
            PhaseConfig = new DvPhaseChannelConfig();
            Defaults.SetDefaults(PhaseConfig, userPrefs, ImageType, at);
        }

        public DvPhaseChannelConfig PhaseConfig { get; private set; }

        /// <summary>
        /// Hides the base property with a narrower type. The cast throws if a non-null stored type
        /// is not an IDvPhaseImageType.
        /// </summary>
        public new IDvPhaseImageType ImageType => (IDvPhaseImageType) base.ImageType;

        public override bool IsAutoScaledBySwell => false;

        public override bool On
        {
            get => PhaseConfig.On;
            set => PhaseConfig.On = value;
        }
    }


    public abstract class DvEngineColorChannelBaseConfiguration : DvEngineChannelConfiguration, IDvEngineColorChannelConfiguration
    {
        /// <summary>
        /// The JSON path skips all vessel-based setup; ColorConfig and the other settings come from
        /// the saved data instead.
        /// </summary>
        [JsonConstructor]
        protected DvEngineColorChannelBaseConfiguration(int channelId, IImageType imageType) : base(channelId, imageType) { }

        protected DvEngineColorChannelBaseConfiguration(int channelIndex, IImageType iType, ScanVessel sv, IDvJob job, IncuCyteUserPreferences userPrefs)
            : base(channelIndex, iType)
        {
            // This virtual call reaches the subclass override before the subclass constructor body
            // runs. Only state set by the base constructors, such as ImageType, is ready at this
            // point.
            SetColorWavelength(sv);

            var cubes = sv.OpticsConfig.Cube.Colors;
            CubeColor1Name = sv.AcquisitionType()
                               .GetCubeColorDisplayName(cubes.Color1);
            CubeColor2Name = sv.AcquisitionType()
                               .GetCubeColorDisplayName(cubes.Color2);
            CubeColor3Name = sv.AcquisitionType()
                               .GetCubeColorDisplayName(cubes.Color3);

            // A deferred query over the collected color channel types, used for all three unmix
            // slots.
            var collectedColors = sv.ImageChannels.Colors.Collected.Select(co => co.ChannelType);

            // Chemotaxis preprocessing images and ATP jobs get empty unmix lists. Otherwise the
            // job's unmixes take precedence, and a null job or null job unmixes fall back to the
            // vessel's.
            if (iType is ChemoColorPreProcImageType
                || job is Analysis.ATP.Jobs.AtpJob)
            {
                InitialColor1Unmix = new List<float>();
                InitialColor2Unmix = new List<float>();
                InitialColor3Unmix = new List<float>();
            }
            else if (job?.ColorUnmixes != null)
            {
                InitialColor1Unmix = VesselUnmixPair.CreatePairs(
                    job.ColorUnmixes,
                    ColorChannelTypeCode.C1.ToColorChannelType(),
                    collectedColors);
                InitialColor2Unmix = VesselUnmixPair.CreatePairs(
                    job.ColorUnmixes,
                    ColorChannelTypeCode.C2.ToColorChannelType(),
                    collectedColors);
                InitialColor3Unmix = VesselUnmixPair.CreatePairs(
                    job.ColorUnmixes,
                    ColorChannelTypeCode.C3.ToColorChannelType(),
                    collectedColors);
            }
            else
            {
                InitialColor1Unmix = VesselUnmixPair.CreatePairs(
                    sv.ColorUnmixes,
                    ColorChannelTypeCode.C1.ToColorChannelType(),
                    collectedColors);
                InitialColor2Unmix = VesselUnmixPair.CreatePairs(
                    sv.ColorUnmixes,
                    ColorChannelTypeCode.C2.ToColorChannelType(),
                    collectedColors);
                InitialColor3Unmix = VesselUnmixPair.CreatePairs(
                    sv.ColorUnmixes,
                    ColorChannelTypeCode.C3.ToColorChannelType(),
                    collectedColors);
            }
            // Created just before SetDefaults so the subclass defaults fill a new config. The
            // subclass constructor sets ChannelType afterwards.
            ColorConfig = new DvColorChannelConfig();
             SetDefaults(userPrefs, sv is Jobs.Previewing.PreviewVessel);
            // A newly built configuration always starts flagged as having auto-scale mode changes.
            HasAutoScaleModeChanges = true;
        }

        /// <summary>
        /// Image types that do not support unmixing get an empty coefficient list. The others get
        /// pairs for this config's color position, built against the vessel's collected channels.
        /// </summary>
        public void UpdateUnmixFromVessel(ScanVessel sv)
        {
            if (!(ImageType as IDvColorImageImageType).SupportsUnmix)
            {
                ColorConfig.UnmixingCoeff = new List<float>();
                return;
            }

            var collectedColors = sv.ImageChannels.Colors.Collected.Select(co => co.ChannelType);

            ColorConfig.UnmixingCoeff = VesselUnmixPair.CreatePairs(
                sv.ColorUnmixes,
                ColorConfig.ColorPositionCode.ToColorChannelType(),
                collectedColors);
        }

        [JsonProperty]
        public DvColorChannelConfig ColorConfig { get; protected set; }

        public void SetColorConfigRange(DvAutoScaleLevels levels)
        {
            ColorConfig.AutoScaleLevels = levels;
        }

        /// <summary>
        /// The setter records whether the value changed. Setting Swell when the mode is already
        /// Swell clears the flag.
        /// </summary>
        [JsonProperty]
        public DvAutoScaleModeCode DvAutoScaleMode
        {
            get => ColorConfig.AutoScaleMode;
            set
            {
                HasAutoScaleModeChanges = (ColorConfig.AutoScaleMode != value);
                ColorConfig.AutoScaleMode = value;
            }
        }

        [JsonProperty]
        public bool HasAutoScaleModeChanges { get; protected set; }

        public override bool IsAutoScaledBySwell => DvAutoScaleMode == DvAutoScaleModeCode.Swell;

        public string CubeColor1Name { get; private set; }

        public string CubeColor2Name { get; private set; }

        public string CubeColor3Name { get; private set; }

        /// <summary>
        /// A snapshot taken at construction. UpdateUnmixFromVessel writes ColorConfig.UnmixingCoeff
        /// and leaves these values unchanged.
        /// </summary>
        public IEnumerable<float> InitialColor1Unmix { get; private set; }

        public IEnumerable<float> InitialColor2Unmix { get; private set; }

        public IEnumerable<float> InitialColor3Unmix { get; private set; }

        protected Color WavelengthColor { get; set; }

        protected abstract void SetColorWavelength(ScanVessel sv);

        protected abstract void SetDefaults(IncuCyteUserPreferences userPrefs, bool isPreview);
    }


    public class DvEngineColorChannelConfiguration : DvEngineColorChannelBaseConfiguration
    {
        /// <summary>
        /// Public JSON constructor; all color settings are restored from the saved data rather than
        /// computed.
        /// </summary>
        [JsonConstructor]
        public DvEngineColorChannelConfiguration(
            int channelId,
            IDvColorImageImageType imageType) : base(channelId, imageType)
        {
        }

        public DvEngineColorChannelConfiguration(
            int channelIndex,
            IDvColorImageImageType iType,
            ScanVessel sv,
            IDvJob job,
            IncuCyteUserPreferences userPrefs) : base(channelIndex, iType, sv, job, userPrefs)
        {
            // Runs after the base constructor, and so after SetDefaults has filled ColorConfig.
            ColorConfig.ChannelType = iType.ColorChannelTypeCode;
        }

        [JsonProperty]
        public new IDvColorImageImageType ImageType => (IDvColorImageImageType) base.ImageType;

        /// <summary>
        /// New configurations start with background subtraction on.
        /// </summary>
        [JsonProperty]
        public bool BackSubOn { get; set; } = true;

        protected override void SetDefaults(IncuCyteUserPreferences userPrefs, bool isPreview)
        {
            // Passes this configuration along so the defaults can read or set its own members too.
            Defaults.SetDefaults(ColorConfig, WavelengthColor, ImageType, this, userPrefs, isPreview);
        }

        protected override void SetColorWavelength(ScanVessel sv)
        {
            // Finds the cube color for this channel type in the vessel's optics cube and maps it
            // to a display color for the acquisition type.
            var cube = ImageType.ChannelType.CubeColor(sv.OpticsConfig.Cube);
            WavelengthColor = sv.AcquisitionType()
                                .GetCubeColorDisplayColor(cube);
        }

        public override bool On
        {
            get => ColorConfig.On;
            set => ColorConfig.On = value;
        }
    }
}
