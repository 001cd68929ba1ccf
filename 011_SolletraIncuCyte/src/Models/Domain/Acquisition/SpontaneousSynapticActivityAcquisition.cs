/*
 * Defines the neuronal activity acquisition type, which records movies, on top of
 * SubSwellAcquisitionType. A colour channel counts as acquiring a movie when the cube has a colour
 * on that channel that passes the SSA emission-wavelength rule, or any colour on that channel when
 * anyColorSna is set. With anyColorSna set, RequiresSingleColor is true and every per-channel
 * RequiresColorN is false. It also supplies the SSA image stack type, the frame interval and a
 * stare-time frame count from constants and IcCalc, and objectives that depend on the device.
 */
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Properties;


namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
	public class SpontaneousSynapticActivityAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.SubSwellAcquisitionType
	{
		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.SpontaneousSynapticActivity;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "Neuronal Activity";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "sna";
			}
		}

		public override string Description
		{
			get
			{
				return "Enables 96-well analysis of neuronal activity via fluorescent calcium detection and movie mode acquisition";
			}
		}

		public override Image Image1
		{
			get
			{
				return Resources.Neuronal_Activity_Acquisition_1;
			}
		}

		public override Image Image2
		{
			get
			{
				return Resources.Neuronal_Activity_Acquisition_2;
			}
		}

		public override Image Image3
		{
			get
			{
				return Resources.Neuronal_Activity_Acquisition_3;
			}
		}

		public override System.Collections.Generic.IEnumerable<JobType> SupportedJobTypes
		{
			get
			{
				yield return JobTypeCode.Ssa.ToJobType();
				yield break;
			}
		}

		public override System.Collections.Generic.IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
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

		public override bool SupportsPrintingMarks
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the flag unchanged, so the single-colour mode and the per-channel requirements
		/// below always disagree.
		/// </summary>
		public override bool RequiresSingleColor(bool anyColorSna)
		{
			return anyColorSna;
		}

		/// <summary>
		/// Example: anyColorSna true gives false for any cube. When it is false, the result is true
		/// only if the cube has a C1 colour whose wavelength passes the SSA rule. C2 and C3 below
		/// follow the same pattern.
		/// </summary>
		public override bool RequiresColor1(Cube c, bool anyColorSna, bool isInternal)
		{
			return !anyColorSna && AcquiresMovieOnChannel(c, ColorChannelTypeCode.C1, anyColorSna, isInternal);
		}

		public override bool RequiresColor2(Cube c, bool anyColorSna, bool isInternal)
		{
            return !anyColorSna && AcquiresMovieOnChannel(c, ColorChannelTypeCode.C2, anyColorSna, isInternal);
		}

		public override bool RequiresColor3(Cube c, bool anyColorSna, bool isInternal)
		{
            return !anyColorSna && AcquiresMovieOnChannel(c, ColorChannelTypeCode.C3, anyColorSna, isInternal);
		}

        /// <summary>
        /// The result is true when at least one colour in cube.Colors.All is on the given channel
        /// and passes IsCorrectWavelengthForSna. cube is dereferenced and must not be null.
        /// </summary>
        private bool AcquiresMovieOnChannel(Cube cube, ColorChannelTypeCode code, bool anyColorSna, bool isInternal)
		{
            return cube.Colors.All.Where((CubeColor c) => (c.ChannelType.CodeColor == code) && IsCorrectWavelengthForSna(c, anyColorSna, isInternal)).Any();
		}
		public override bool AllowsViewingMovies
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// anyColorSna returns true before the null check, so any colour passes in that mode.
		/// Otherwise a null colour fails, and the emission-wavelength rule decides, with a result
		/// that depends on isInternal.
		/// </summary>
		private static bool IsCorrectWavelengthForSna(CubeColor c, bool anyColorSna, bool isInternal)
		{
			if (anyColorSna)
			{
				return true;
			}
			if (c == null)
			{
				return false;
			}
			return IncuCyteConstants.Acquisitions.Ssa.RequiredEmissionWavelength(isInternal, c.WaveLength);
		}
		public override bool CollectsMovies
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Unlike RequiresColorN, this does not negate anyColorSna, so in any-colour mode a channel
		/// with any colour reports movie acquisition even though none is required.
		/// </summary>
		public override bool ColorChannelAcquiresMovies(Cube c, ColorChannelTypeCode colorChannelType, bool anyColorSna, bool isInternal)
		{
            return AcquiresMovieOnChannel(c, colorChannelType, anyColorSna, isInternal);
		}

		/// <summary>
		/// Example: every device gets 4x, and an internal device also gets 10x and 20x after it.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
			yield return ObjectiveMagnificationCode.x04;
			if (isInternalDevice)
			{
				yield return ObjectiveMagnificationCode.x10;
				yield return ObjectiveMagnificationCode.x20;
			}
			yield break;
		}

		/// <summary>
		/// Returns a new SsaImageStackType instance on each call.
		/// </summary>
		public override ImageStackTypeProper GetImageStackTypeProper()
		{
			return new SsaImageStackType();
		}

		public override int AcquisitionMovieFrameInterval_ms
		{
			get
			{
				return IncuCyteConstants.Acquisitions.Ssa.FrameInterval_ms;
			}
		}

		/// <summary>
		/// Stare time is given in seconds, while the frame interval above is in milliseconds.
		/// IcCalc performs the conversion to a frame count.
		/// </summary>
		public override int CalcFrameCount(int stareTime_sec)
		{
			return IcCalc.CalcSsaMovieFrameCount(stareTime_sec);
		}
	}
}
