/*
 * Defines the ATP acquisition type as a set of overrides on SubSwellAcquisitionType: display text
 * and images, one job type, a license requirement, both Color1 and Color2 always required, default
 * and minimum acquisition times taken from constants, and 10x or 20x objectives.
 * AlignChannelConfigsWithProcdef switches the phase and colour channel configurations on or off to
 * match what a processing definition analyzes, and it keeps Color1 off in preview mode. Preview
 * shows only phase and Color2 images. The auto-scale preference is never stored, and a
 * VesselPersistent mode is reduced to Vessel when it is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
    public class AtpAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.SubSwellAcquisitionType
	{
		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.Atp;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "ATP";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "atp";
			}
		}

		public override string Description
		{
			get
			{
				return "Enables analysis of intracellular ATP levels using IncuCyte's non-perturbing fluorescent reagent";
			}
		}

		public override Image Image1
		{
			get
			{
				return Resources.ATP_Acquisition_1;
			}
		}

		public override Image Image2
		{
			get
			{
				return Resources.ATP_Acquisition_2;
			}
		}

		public override Image Image3
		{
			get
			{
				return Resources.ATP_Acquisition_3;
			}
		}

		/// <summary>
		/// Yields exactly one job type, ATP. As an iterator it builds a new sequence on each
		/// enumeration.
		/// </summary>
		public override IEnumerable<JobType> SupportedJobTypes
		{
			get
			{
                yield return JobTypeCode.Atp.ToJobType();
				yield break;
			}
		}

		/// <summary>
		/// Yields an empty sequence, so no job type here needs a license beyond the one that
		/// RequiresLicense already demands.
		/// </summary>
		public override IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
		{
			get
			{
				yield break;
			}
		}

		public override bool RequiresLicense
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Ignores the cube and both flags, so Color1 is required for every cube; RequiresColor2
		/// below does the same for Color2.
		/// </summary>
		public override bool RequiresColor1(Cube c, bool anyColorSna, bool isSolletraOwned)
		{
			return true;
		}

		public override bool RequiresColor2(Cube c, bool anyColorSna, bool isSolletraOwned)
		{
			return true;
		}

		/// <summary>
		/// Wraps a constant, so this and the three time properties below are never null for ATP.
		/// </summary>
		public override int? DefaultColor1AcqTime
		{
			get
			{
				return new int?(IncuCyteConstants.Acquisitions.Atp.Color1DefaultAcquisitionTime);
			}
		}

		public override int? DefaultColor1MinAcqTime
		{
			get
			{
				return new int?(IncuCyteConstants.Acquisitions.Atp.Color1MinAcquisitionTime);
			}
		}

		public override int? DefaultColor2AcqTime
		{
			get
			{
				return new int?(IncuCyteConstants.Acquisitions.Atp.Color2DefaultAcquisitionTime);
			}
		}

		public override int? DefaultColor2MinAcqTime
		{
			get
			{
				return new int?(IncuCyteConstants.Acquisitions.Atp.Color2MinAcquisitionTime);
			}
		}

		/// <summary>
		/// Ignores isInternalDevice, so internal and other devices get the same 10x and 20x list.
		/// </summary>
		public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
			yield return ObjectiveMagnificationCode.x10;
			yield return ObjectiveMagnificationCode.x20;
			yield break;
		}

		public override bool SupportsSpectralUnmixing
		{
			get
			{
				return false;
			}
		}

		public override bool HideEverywhereIfUnlicensed
		{
			get
			{
				return true;
			}
		}

		public override bool RequiresAtpSensorsInPlateMaps
		{
			get
			{
				return true;
			}
		}

		protected override bool OverrideAtpCubeColor2NameAndUnits
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Each channel is looked up with FirstOrDefault, so only the first matching configuration
		/// per colour is changed, and a missing one is skipped instead of throwing. pdef is
		/// dereferenced and must not be null.
		/// </summary>
		public override void AlignChannelConfigsWithProcdef(DvEngineChannelConfigManager configManager, ProcDef pdef)
		{
			DvEnginePhaseChannelConfiguration dvEnginePhaseChannelConfiguration = configManager.PhaseConfigList.ChannelConfigs.FirstOrDefault<DvEnginePhaseChannelConfiguration>();
			if (dvEnginePhaseChannelConfiguration != null)
			{
				dvEnginePhaseChannelConfiguration.On = pdef.AnalyzesPhase;
			}
			DvEngineColorChannelConfiguration dvEngineColorChannelConfiguration = configManager.ColorConfigList.ChannelConfigs.Where((DvEngineColorChannelConfiguration c) => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color1).FirstOrDefault<DvEngineColorChannelConfiguration>();
			if (dvEngineColorChannelConfiguration != null)
			{
				// Color1 stays off in preview even when pdef analyzes it, which matches
				// GetPreviewImageTypes listing only phase and Color2. For example, AnalyzesColor1
				// true with IsPreviewMode true gives On = false.
				dvEngineColorChannelConfiguration.On = (pdef.AnalyzesColor1 && !configManager.IsPreviewMode);
			}
			DvEngineColorChannelConfiguration dvEngineColorChannelConfiguration2 = configManager.ColorConfigList.ChannelConfigs.Where((DvEngineColorChannelConfiguration c) => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color2).FirstOrDefault<DvEngineColorChannelConfiguration>();
			if (dvEngineColorChannelConfiguration2 != null)
			{
				dvEngineColorChannelConfiguration2.On = pdef.AnalyzesColor2;
			}
			// Color3 follows pdef.AnalyzesColor3 directly, with no preview exception.
			DvEngineColorChannelConfiguration dvEngineColorChannelConfiguration3 = configManager.ColorConfigList.ChannelConfigs.Where((DvEngineColorChannelConfiguration c) => c.ImageType.ColorTypeCode == ScanVesselColorImageTypeCode.Color3).FirstOrDefault<DvEngineColorChannelConfiguration>();
			if (dvEngineColorChannelConfiguration3 != null)
			{
				dvEngineColorChannelConfiguration3.On = pdef.AnalyzesColor3;
			}
		}

		protected override IEnumerable<ScanVesselImageTypeCode> GetPreviewImageTypes()
		{
			yield return ScanVesselImageTypeCode.PhaseSinglePlane;
			yield return ScanVesselImageTypeCode.Color2SinglePlane;
			yield break;
		}

		/// <summary>
		/// The empty body means a chosen auto-scale mode is discarded for this acquisition type.
		/// </summary>
		public override void SetAutoScaleModePref(IncuCyteUserPreferences userPrefs, DvAutoScaleModeCode value)
		{
		}

		/// <summary>
		/// userPrefs is not read. VesselPersistent becomes Vessel, and any other mode comes back
		/// unchanged, so the persistent mode is never reported for ATP.
		/// </summary>
		public override DvAutoScaleModeCode GetAutoScaleModePref(IncuCyteUserPreferences userPrefs, DvAutoScaleModeCode autoScaleMode)
		{
			if (autoScaleMode == DvAutoScaleModeCode.VesselPersistent)
			{
				return DvAutoScaleModeCode.Vessel;
			}
			return autoScaleMode;
		}
	}
}
