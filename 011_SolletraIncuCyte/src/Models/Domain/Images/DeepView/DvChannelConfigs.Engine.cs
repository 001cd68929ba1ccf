/*
 * Sets up DeepView display channels: color channels built from a ColorBackgroundImageType, mask
 * overlay channels, and the blend settings for masks as a set, all filled from user preferences.
 * The setup code lives in the Defaults extension methods. Each configuration class calls into
 * Defaults from its constructor or its SetDefaults override. The color overloads first set the
 * fields every channel shares, then pick one band block (1, 2 or 3) that supplies unmixing
 * coefficients and a black level. A type that matches no band throws. The On properties read and
 * write the inner config, so each channel and its config hold one visibility value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Scans;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	/// <summary>
	/// Color channel whose image type is a ColorBackgroundImageType. Its defaults come from the
	/// Defaults overload for that type, and its visibility is stored in ColorConfig.
	/// </summary>
	public class DvEngineBsChannelConfiguration : DvEngineColorChannelBaseConfiguration
	{
	    /// <summary>
	    /// Starts true. A deserialized instance keeps true when the JSON holds no value for it.
	    /// </summary>
	    [JsonProperty]
	    public bool BackSubOn { get; set; } = true;

        /// <summary>
        /// Used for JSON. Unlike the constructor below, it does not set ColorConfig.ChannelType.
        /// </summary>
        [JsonConstructor]
		public DvEngineBsChannelConfiguration(int channelId, ColorBackgroundImageType imageType) : base(channelId, imageType)
		{
		}

		public DvEngineBsChannelConfiguration(int channelIndex, ColorBackgroundImageType iType, ScanVessel sv,
		    IDvJob job, IncuCyteUserPreferences userPrefs
        ) : base(channelIndex, iType, sv, job, userPrefs)
		{
			// Runs after the base constructor returns, so ColorConfig must already exist by then.
			// This replaces any channel type the base assigned.
			ColorConfig.ChannelType = DvColorChannelTypeCode.FLRStandard;
		}

        /// <summary>
        /// Hard cast of the base image type. A base type that is not a ColorBackgroundImageType
        /// throws InvalidCastException on every read, including when the object is serialized.
        /// </summary>
        [JsonProperty]
        public ColorBackgroundImageType ImageType => (ColorBackgroundImageType) base.ImageType;

		protected override void SetDefaults(IncuCyteUserPreferences userPrefs, bool isPreview)
		{
			// Passing the narrowed ImageType and this instance makes overload resolution choose
			// the ColorBackgroundImageType overload of SetDefaults, whose parameter types match
			// exactly.
			ColorConfig.SetDefaults(WavelengthColor, ImageType, this, userPrefs, isPreview);
		}

		protected override void SetColorWavelength(ScanVessel sv)
		{
			// Maps the background's source image type to its color image type and takes that
			// type's channel. The channel gives the cube color for the vessel's optics cube, and
			// the acquisition type turns that cube color into the display color.
			var cube = ImageType.MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType
				.CubeColor(sv.OpticsConfig.Cube);
			WavelengthColor = sv.AcquisitionType().GetCubeColorDisplayColor(cube);
		}

	    /// <summary>
	    /// Both accessors go straight to ColorConfig.On, so the channel and its color config cannot
	    /// disagree about visibility.
	    /// </summary>
	    public override bool On
        {
            get { return ColorConfig.On; }
            set { ColorConfig.On = value; }
        }
	}



	/// <summary>
	/// Channel that draws a mask overlay. All mask settings sit in MaskConfig, which the private
	/// constructor creates and fills from user preferences.
	/// </summary>
	public class DvEngineMaskChannelConfiguration : DvEngineChannelConfiguration
	{
        /// <summary>
        /// Both public constructors pass the image type's BlenderColorDefault as the color to use
        /// when preferences hold none for this mask.
        /// </summary>
        public DvEngineMaskChannelConfiguration(int channelId, AlysJobMaskType imageType, IncuCyteUserPreferences userPrefs)
            :this(channelId, imageType, imageType.BlenderColorDefault, userPrefs) { }

        public DvEngineMaskChannelConfiguration(int channelIndex, IDvKeyValueMaskImageType iType, IncuCyteUserPreferences userPrefs)
            : this(channelIndex, iType, iType.BlenderColorDefault, userPrefs) { }

        /// <summary>
        /// Deserialization path: no defaults are applied, and MaskConfig stays null until the
        /// serializer sets it through the private setter.
        /// </summary>
        [JsonConstructor]
        DvEngineMaskChannelConfiguration() { }

        DvEngineMaskChannelConfiguration(int channelIndex, IImageType iType, Color blenderColor,
            IncuCyteUserPreferences userPrefs
        ): base(channelIndex, iType)
        {
            // MaskConfig has to exist before SetDefaults writes into it. Those defaults leave the
            // mask switched off.
            MaskConfig = new DvMaskChannelConfig();
            MaskConfig.SetDefaults(blenderColor, iType, userPrefs);
        }

        [JsonProperty]
        public DvMaskChannelConfig MaskConfig { get; private set; }

        /// <summary>
        /// Yields null rather than throwing when the base type is not a JobImageType. RawImageType
        /// returns the uncast value.
        /// </summary>
        [JsonIgnore]
        public JobImageType ImageType => base.ImageType as JobImageType;

	    public IImageType RawImageType => base.ImageType;

	    /// <summary>
	    /// Always false for mask channels, whatever their settings.
	    /// </summary>
	    public override bool IsAutoScaledBySwell
        {
            get { return false; }
        }

        public string MaskFriendlyName => base.ImageType.FriendlyName;

	    public override bool On
        {
            get { return MaskConfig.On; }
            set { MaskConfig.On = value; }
        }
	}



    /// <summary>
    /// Blend settings for the masks as a set. The constructor fills all three properties from
    /// preferences through the Defaults extension.
    /// </summary>
    public class DvEngineMaskSetConfiguration
    {
        public DvEngineMaskSetConfiguration(IncuCyteUserPreferences userPrefs, IDvJob job)
        {
            this.SetDefaults(userPrefs, job);
        }

        [JsonProperty]
        public Dictionary<DvBlendControlGroup, bool> MaskExpandedStates { get; set; }

        [JsonProperty]
        public float BlendWeight { get; set; }

        [JsonProperty]
        public BlendModeCode BlendMode { get; set; }
    }

    public static class Defaults
    {
        /// <summary>
        /// Loads the phase config from preferences for this acquisition type, then assigns Gamma,
        /// Mode, On, Scale and Weight itself. Those five fields therefore never keep a loaded
        /// value.
        /// </summary>
        public static void SetDefaults(this DvPhaseChannelConfig  config, IncuCyteUserPreferences userPrefs, IImageType imageType, AcquisitionType at)
        {
            at.LoadPhaseConfigFromUserPrefs(imageType, userPrefs, config);

            // Single-plane bright-field and corrected bright-field types display in Sobel mode;
            // every other type displays in gray.
            var dispMode = imageType is BrightFieldSinglePlaneImageType || imageType is Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.CorrectedBrightFieldImageType ? PhaseDisplayMode.Sobel : PhaseDisplayMode.Gray;

            config.Gamma = 0;
            config.Mode = dispMode;
            // Example: a single-plane bright-field type gets Sobel, so the first clause fails and
            // it starts on only if it is a top image. A corrected bright-field type always starts
            // on. A single-plane acquisition in gray mode starts on.
            config.On = (imageType.IsSinglePlaneAcq && dispMode == PhaseDisplayMode.Gray) || imageType.IsTop || imageType is Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.CorrectedBrightFieldImageType;
            config.Scale = 0;
            config.Weight = 1;
        }

	    /// <summary>
	    /// Sets the default autoscale range and the unmixing coefficients. It then writes the black
	    /// level into the calibration object passed in, which every caller here passes as
	    /// config.DisplayCalibration.
	    /// </summary>
	    private static void SetColor1Defaults(this DvColorChannelConfig config, IEnumerable<float> unmix, DvColorDisplayCalibration dispCal, float blackLevel)
	    {
	        config.Range = new DvColorRange(IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin, IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax);
	        config.UnmixingCoeff = unmix;
	        dispCal.Low = blackLevel;
	    }

	    /// <summary>
	    /// Same steps as SetColor1Defaults, applied to the second band's coefficients and black
	    /// level.
	    /// </summary>
	    private static void SetColor2Defaults(this DvColorChannelConfig config, IEnumerable<float> unmix, DvColorDisplayCalibration dispCal, float blackLevel)
	    {
	        config.Range = new DvColorRange(IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin, IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax);
	        config.UnmixingCoeff = unmix;
	        dispCal.Low = blackLevel;
	    }

	    /// <summary>
	    /// Same steps as SetColor1Defaults, applied to the third band's coefficients and black
	    /// level.
	    /// </summary>
	    private static void SetColor3Defaults(this DvColorChannelConfig config, IEnumerable<float> unmix, DvColorDisplayCalibration dispCal, float blackLevel)
	    {
	        config.Range = new DvColorRange(IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMin, IncuCyteConstants.DeepView.ColorAutoscaleRangeDefaultMax);
	        config.UnmixingCoeff = unmix;
	        dispCal.Low = blackLevel;
	    }

        /// <summary>
        /// Defaults for an ordinary color channel. Common fields are set first. The band block is
        /// then chosen by the channel type's IsColor1, IsColor2 and IsColor3 flags, checked in that
        /// order.
        /// </summary>
        public static void SetDefaults(this DvColorChannelConfig  config, Color color, IDvColorImageImageType type, DvEngineColorChannelConfiguration engineChannelConfig, IncuCyteUserPreferences userPrefs, bool isPreview)
		{
			var autoMin = type.GetAutoScaleMin(userPrefs);
			var autoMax = type.GetAutoScaleMax(userPrefs);
			config.AutoScaleLevels = new DvAutoScaleLevels(autoMin, autoMax);
			// Previews always autoscale in Swell mode. Otherwise the vessel-level preference is
			// cast to DvAutoScaleModeCode, and that cast maps by numeric value, not by name.
			if (isPreview)
			{
				config.AutoScaleMode = DvAutoScaleModeCode.Swell;
			}
			else
			{
				config.AutoScaleMode = (DvAutoScaleModeCode)userPrefs.GetAutoScaleMode(UserPrefAutoScaleModeCode.Vessel);
			}
			config.ColorMap = type.ColorMap(userPrefs);
			config.Color = color;
			// Starts on only for single-plane color acquisitions or top images.
			config.On = type.IsColorSinglePlaneAcq || type.IsTop;
			// Must be created before the band block below, which overwrites Low with the band's
			// black level while High stays 1. Example: a black level of 0.1 leaves Low 0.1 and
			// High 1.
			config.DisplayCalibration = new DvColorDisplayCalibration {High = 1, Low = 0};
			config.Weight = 1;
            config.ColorPositionCode = type.ChannelType.CodeColor;

		    var cType = type.ChannelType;
            if (cType.IsColor1)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor1Name);
                SetColor1Defaults(
                    config, engineChannelConfig.InitialColor1Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else if (cType.IsColor2)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor2Name);
                SetColor2Defaults(
                    config, engineChannelConfig.InitialColor2Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else if (cType.IsColor3)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor3Name);
                SetColor3Defaults(
                    config, engineChannelConfig.InitialColor3Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else
            {
                // Reached when the channel type reports none of the three bands. The common fields
                // are already set, and the exception goes to the caller.
                throw new UnexpectedCaseException("Neither Color1ImageType nor Color2ImageType nor Color3ImageType");
            }
		}

        /// <summary>
        /// Defaults for a background channel. The autoscale thresholds come from the improved
        /// preference values rather than the image type, the channel always starts on, and the band
        /// is chosen by the concrete background type.
        /// </summary>
        public static void SetDefaults(this DvColorChannelConfig config,
            Color color, ColorBackgroundImageType type,
            DvEngineBsChannelConfiguration engineChannelConfig, IncuCyteUserPreferences userPrefs,
            bool isPreview
        )
        {
            config.AutoScaleLevels = new DvAutoScaleLevels(
                userPrefs.AutoScaleLowerThresholdImproved,
                userPrefs.AutoScaleUpperThresholdImproved
            );
            if (isPreview)
            {
                config.AutoScaleMode = DvAutoScaleModeCode.Swell;
            }
            else
            {
                config.AutoScaleMode = 
                    (DvAutoScaleModeCode) userPrefs.GetAutoScaleMode(
                        UserPrefAutoScaleModeCode.Vessel
                    );
            }

            // Only source types that allow a color map choice read the stored preference, keyed by
            // friendly name and falling back to Grays. All other types are fixed to Grays.
            if (DvEngineChannelConfigManager.CanSelectColorMap(type.MySourceImageTypeCode))
            {
                config.ColorMap = userPrefs.GetColorMapCode(
                    type.FriendlyName,
                    ColorMapCode.Grays
                );
            }
            else
            {
                config.ColorMap = ColorMapCode.Grays;
            }
            config.Color = color;
            config.On = true;
            config.DisplayCalibration = new DvColorDisplayCalibration {High = 1, Low = 0};
            config.Weight = 1f;
            // The position code comes from the color image type that matches the background's
            // source, the same chain SetColorWavelength follows.
            config.ColorPositionCode =
                type.MySourceImageTypeCode.ToColorImageTypeCode()
                    .ToColorImageType()
                    .ChannelType
                    .CodeColor;

            // Checked in C1, C2, C3 order; any other subtype of ColorBackgroundImageType throws
            // below.
            if (type is C1BackgroundImageType)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor1Name);
                SetColor1Defaults(
                    config, engineChannelConfig.InitialColor1Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else if (type is C2BackgroundImageType)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor2Name);
                SetColor2Defaults(
                    config, engineChannelConfig.InitialColor2Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else if (type is C3BackgroundImageType)
            {
                var blackLevel = userPrefs.GetColorBandDisplayBlackLevel(engineChannelConfig.CubeColor3Name);
                SetColor3Defaults(
                    config, engineChannelConfig.InitialColor3Unmix,
                    config.DisplayCalibration, blackLevel
                );
            }
            else
            {
                throw new UnexpectedCaseException("Neither C1BackgroundImageType nor C2BackgroundImageType nor C3BackgroundImageType");
            }
        }

	    public static void SetDefaults(this DvMaskChannelConfig config, Color color, IImageType imageType, IncuCyteUserPreferences userPrefs)
	    {
	        // Subpopulation gating masks look up preferences under their own prefix; every other
	        // mask uses its friendly name.
	        var subpopType = imageType as SubPopGatingDisplayMaskImageType;
            var maskPreferPrefix = subpopType != null ? subpopType.UserPrefPrefix : imageType.FriendlyName;

            // When no preference is stored, the mask gets outlines, width 1 and the color passed
            // in.
            var blendOutlines = userPrefs.GetMaskTypeOutlines(maskPreferPrefix, true) ? OutlineModeCode.Outline : OutlineModeCode.Filled;
	        var maskWidth = (uint) userPrefs.GetMaskTypeOutlineWidth(maskPreferPrefix, 1);
	        var kvColor = userPrefs.GetColor(maskPreferPrefix, color);

	        config.Color = kvColor;
	        // Masks always start off, whatever the preferences hold.
	        config.On = false;
	        config.OutlineMode = blendOutlines;
	        config.OutlineWidth = maskWidth;
	    }

		public static void SetDefaults(this DvEngineMaskSetConfiguration config, IncuCyteUserPreferences userPrefs, IDvJob job)
		{
			// The blend mode is stored as text, with "Progressive" as the fallback. Null or empty
			// text also gives Progressive. Enum.Parse is case-sensitive and throws
			// ArgumentException when the text names no BlendModeCode value.
			var blendMode = userPrefs.GetMaskBlendMode(BlendModeCode.Progressive.ToString());
            if (!string.IsNullOrEmpty(blendMode))
            {
                config.BlendMode = (BlendModeCode)Enum.Parse(typeof(BlendModeCode), blendMode);
            }
            else
            {
                config.BlendMode = BlendModeCode.Progressive;
            }
			config.BlendWeight = 1f;
			config.MaskExpandedStates = new Dictionary<DvBlendControlGroup, bool>();
			// One entry is added per group in the enum, so a group added later is picked up
			// without changing this code; names that alias one value count once.
			foreach (var group in Enum.GetValues(typeof(DvBlendControlGroup)).Cast<DvBlendControlGroup>().Distinct())
			{
				// Dictionary.Add throws on a repeated key, which is why the values are made
				// distinct first.
				config.MaskExpandedStates.Add(group, group.ExpandedByDefault());
			}
		}
	}
}
