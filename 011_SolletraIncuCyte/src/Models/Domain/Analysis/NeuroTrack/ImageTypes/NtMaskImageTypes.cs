/*
 * Defines the NeuroTrack mask image types: an abstract base that ties each mask to its analysis
 * channel type and fixes values shared by NeuroTrack masks, plus concrete types for nucleus, phase
 * cell and phase neurite masks. Each concrete type supplies a type code, a file name component and
 * a default blender colour. Each also has a factory method that builds the matching mask image for
 * as-saved export from a factory's services and a task identifier. The nucleus and phase cell
 * types format per-object tooltips, while the phase neurite type reads its mask images straight
 * from a NeuroTrack task result.
 */
using VelveVo.Processing;
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes
{
	#region Using Directives
	using Solletra.Drawing.DataBackedImages;
	using Solletra.Drawing.FreeImages;
	using Solletra.IncuCyte.Models.Devices.Optics;
	using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
	using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
	using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
	using System.Collections.Generic;
	using System.Drawing;
	#endregion

	/// <summary>
	/// Base for NeuroTrack masks whose object and metrics types come from the subclass; its names
	/// are taken from the channel type given to the constructor.
	/// </summary>
	public abstract class NtMaskImageType<TObject, TMetrics> :
		AlysJobMaskType<TObject, TMetrics>
		where TObject : IAlysObject
		where TMetrics : IChannelMetrics
	{
		#region Constructors
		public NtMaskImageType(
			NtAlysChannelType act,
			ScanVesselImageType sourceImageType) : base(act, sourceImageType)
		{
		}
		#endregion

		#region Abstract Overrides
		/// <summary>
		/// Sealed, so every subclass reports its channel type's friendly name, which UserPrefPrefix
		/// also builds on.
		/// </summary>
		public sealed override string FriendlyName
		{
			get
			{
				return AlysChannelType.FriendlyName;
			}
		}

		public override string DisplayName
		{
			get
			{
				return AlysChannelType.DisplayName;
			}
		}

		/// <summary>
		/// Yields a single job type, so these masks belong to NeuroTrack jobs only.
		/// </summary>
		public override IEnumerable<JobType> JobTypes
		{
			get
			{
				yield return JobTypeCode.NeuroTrack.ToJobType();
			}
		}

		/// <summary>
		/// For example, a channel friendly name X gives the prefix "Nog X".
		/// </summary>
		public override string UserPrefPrefix
		{
			get
			{
				return "Nog " + this.FriendlyName;
			}
		}

		public override bool IsSinglePlaneAcq
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Sealed to false, so no NeuroTrack mask subclass can declare a keep-out mask.
		/// </summary>
		public sealed override bool ContainsKeepoutMask
		{
			get
			{
				return false;
			}
		}
		#endregion
	}

	public class NtNucleusMaskImageType :
		NtMaskImageType<IBasicColorObject, INtNucleusMetrics>
	{
		#region Constructors
		/// <summary>
		/// Passes no source image type, because the nucleus source depends on the processing
		/// definition; see GetSourceImageType.
		/// </summary>
		public NtNucleusMaskImageType() :
			base(AlysChannelTypeCode.NtNucleus.ToNtAlysChannelType(), null)
		{
		}
		#endregion

		#region Overrides
		public override JobImageTypeCode TypeCode
		{
			get
			{
				return JobImageTypeCode.NogNucleusMask;
			}
		}

		public override ScanVesselImageType GetSourceImageType(
			ProcDef pd)
		{
			// The cast throws InvalidCastException for any ProcDef that is not an NtProcDef; the
			// source is the single-plane image type of the definition's nucleus colour channel.
			var ntpd = (NtProcDef)pd;
			return ntpd.NucleusColorChannelType.GetSinglePlaneImageType();
		}

		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
			IJobImageFactory factory,
			JobTaskIdentifier i)
		{
			return new NtNucleusMask(factory.Services, i);
		}

		public override string FileNameImageTypeComponent
		{
			get
			{
				return "NtNucleusLabels";
			}
		}

		public override Color BlenderColorDefault
		{
			get
			{
				return IncuCyteConstants.NtNucleusMaskImageDefaultColor;
			}
		}

		protected override string FormatObjectInfoIntoTooltip(
			IBasicColorObject o,
			ProcDef pd,
			int jobVersionId)
		{
			var ntpd = (NtProcDef)pd;
			var cube = ntpd.NucleusCubeColor;
			// Intensity units follow the job type's display units for the nucleus cube colour, so
			// both intensity lines share them.
			var units = pd.JobType.GetCubeColorDisplayUnits(cube);

			var passedPreamble = string.Empty;
			// Objects that failed filtering get FilteredOutDescription as their first tooltip
			// line; passed objects get an empty preamble.
			if (!o.Passed)
			{
				passedPreamble = FilteredOutDescription;
			}

			string area = "  Area: {0} µm²".FormatSafe(o.Area.ToFormattedString());
			string ecc = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
			string mi = "  Mean Intensity: {0} {1}"
				.FormatSafe(o.MeanIntensity.ToFormattedString(), units);
			string ii = "  Integrated Intensity: {0} {1} x µm²"
				.FormatSafe(o.IntegratedIntensity.ToFormattedString(), units);

			// Trim drops the leading newline left by an empty preamble and the first line's own
			// spaces, then two spaces are put back, so the first line is indented by two. For a
			// passed object, "\n  Area: ..." becomes "  Area: ...", followed by eccentricity,
			// integrated intensity and mean intensity lines.
			var s = 
				  "  "
				+ string.Join(
					System.Environment.NewLine,
					passedPreamble,
					area,
					ecc,
					ii,
					mi).Trim();

			return s;
		}

		/// <summary>
		/// Returns "Nuclei" whatever colours are passed.
		/// </summary>
		protected override string GetDisplayName(
			CubeColorSet colors)
		{
			return "Nuclei";
		}
		#endregion
	}

	public class NtPhaseCellMaskImageType :
		NtMaskImageType<IPhaseObject, INtNeuriteMetrics>
	{
		#region Constructors
		/// <summary>
		/// Uses the PhaseNeurite channel type, as the phase neurite mask type does, with the phase
		/// single-plane image as source.
		/// </summary>
		public NtPhaseCellMaskImageType() :
			base(
				AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType(),
				ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
		{
		}
		#endregion

		#region Overrides
		public override JobImageTypeCode TypeCode
		{
			get
			{
				return JobImageTypeCode.NogPhaseCellMask;
			}
		}

		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
			IJobImageFactory factory,
			JobTaskIdentifier i)
		{
			return new NtPhaseCellMask(factory.Services, i);
		}

		public override string FileNameImageTypeComponent
		{
			get
			{
				return "NtPhCellLabels";
			}
		}

		public override Color BlenderColorDefault
		{
			get
			{
				return IncuCyteConstants.NtPhaseCellMaskImageDefaultColor;
			}
		}

		protected override string FormatObjectInfoIntoTooltip(
			IPhaseObject o,
			ProcDef pd,
			int jobVersionId)
		{
			// Same layout as the nucleus tooltip, but only the optional filtered-out line and the
			// area.
			var passedPreamble = string.Empty;
			if (!o.Passed)
			{
				passedPreamble = FilteredOutDescription;
			}

			string area = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString());

			var s =
				  "  "
				+ string.Join(
					System.Environment.NewLine,
					passedPreamble,
					area).Trim();

			return s;
		}
		#endregion
	}

	public class NtPhaseNeuriteMaskImageType :
		NtNeuriteMaskImageType
	{
		#region Constructors
		public NtPhaseNeuriteMaskImageType() :
			base(
				AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType(),
				ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
		{
		}
		#endregion

		#region Overrides
		public override JobImageTypeCode TypeCode
		{
			get
			{
				return JobImageTypeCode.NogPhaseNeuriteMask;
			}
		}

		/// <summary>
		/// Fixed text here, where the other NeuroTrack mask types use their channel type's names.
		/// </summary>
		public override string FriendlyName
		{
			get
			{
				return "Phase Neurite Mask";
			}
		}

		public override string DisplayName
		{
			get
			{
				return "Phase Neurite";
			}
		}

		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(
			IJobImageFactory factory,
			JobTaskIdentifier i)
		{
			// The cast throws InvalidCastException when the factory's services do not implement
			// INtImageServices, which NtPhaseNeuriteMask requires.
			var services = (INtImageServices)factory.Services;
			return new NtPhaseNeuriteMask(services, i);
		}

		public override string FileNameImageTypeComponent
		{
			get
			{
				return "NtPhNeuriteMask";
			}
		}

		public override Color BlenderColorDefault
		{
			get
			{
				return IncuCyteConstants.NtPhaseNeuriteMaskImageDefaultColor;
			}
		}

		protected override Fi8ImageList GetMaskSourceDataFromResultInternal(
			JobTaskResult result)
		{
			// A result that is not an NtTaskResult gives null rather than throwing; an
			// NtTaskResult yields the PhaseNeurite channel's mask images.
			var dbResult = result as Tasks.NtTaskResult;
			return dbResult?.ChannelTaskResults.PhaseNeurite.MaskImages;
		}
		#endregion
	}
}
