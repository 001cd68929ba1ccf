/*
 * Describes the label-mask image types produced by sub-population analysis. The abstract base ties
 * every such mask to the SubPopulation job type, marks it as single-plane, label-holding and
 * carrying a keepout mask, and derives its user-preference prefix from the subclass's
 * FriendlyName. The phase-mask subclass adds display text, file naming, colour, icon and
 * per-object tooltips. It also routes image requests and task identifiers for child jobs through
 * the parent job.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Drawing;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes
{
	public abstract class SubPopMaskImageType<TObject, TMetrics> : AlysJobMaskType<TObject, TMetrics>
		where TObject : IAlysObject
		where TMetrics : IChannelMetrics
	{
		public SubPopMaskImageType(AlysChannelType act, ScanVesselImageType sourceImageType)
			: base(act, sourceImageType) { }

		public override IEnumerable<JobType> JobTypes
		{
			get
			{
				yield return JobTypeCode.SubPopulation.ToJobType();
			}
		}

		/// <summary>
		/// The prefix is built from FriendlyName, so for the phase mask it reads "SubPop
		/// Cell-By-Cell Mask". Renaming FriendlyName therefore also changes the preference keys
		/// built from this prefix.
		/// </summary>
		public override string UserPrefPrefix
		{
			get { return "SubPop " + FriendlyName; }
		}

		public override bool IsSinglePlaneAcq { get { return true; } }
		public override bool HoldsLabels { get { return true; } }
		public override bool ContainsKeepoutMask { get { return true; } }
	}

	public class SubPopPhaseMaskImageType : SubPopMaskImageType<ISubPopObject, ISubPopMetrics>
	{
		public SubPopPhaseMaskImageType()
			: base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType())
		{ }

		public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SubPopPhaseMask; } }

		public override string FriendlyName { get { return "Cell-By-Cell Mask"; } }

		public override string DisplayName { get { return "Cell-By-Cell"; } }

		public override string PreviewDescription
		{
			get
			{
				return "The cell-by-cell mask is the result of combining the seed mask and " +
					"Cell Boundary".ToLower() +
					" mask.  Each masked object should represent the complete boundaries of a single cell.";
			}
		}

		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
		{
			return new SubPopPhaseMask(factory.Services, i);
		}

		public override string FileNameImageTypeComponent
		{
			get { return "SubPopPhLabels"; }
		}

		public override Color BlenderColorDefault
		{
			get { return IncuCyteConstants.SubPopPhaseMaskImageDefaultColor; }
		}

		public override Image GetIcon(ProcDef pd)
		{
			// Yields null when the definition is not a SubPopGatingProcDef, or when that
			// definition has no icon.
			return (pd as Gating.SubPopGatingProcDef)?.ProperPhaseMaskIcon;
		}

		protected override string FormatObjectInfoIntoTooltip(ISubPopObject o, ProcDef pd, int jobVersionId)
		{
			// Stays empty for objects that passed, so only filtered-out objects get a leading
			// status line.
			string ret = "";

			if (!o.Passed)
			{
				ret = FilteredOutDescription;
			}

			string aString = "  Area: {0}  µm²".FormatSafe(o.Area.ToFormattedString(true));
			string eString = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString(true));

			List<string> l = new List<string> { ret, aString, eString };

			// Adds two lines for each analysed core colour channel: mean and integrated intensity,
			// labelled with the cube colour's display name and units for this job type.
			foreach (CoreColorAlysChannelType type in pd.AnalyzedCoreColorChannels)
			{
				CubeColor color = type.GetSourceImageChannelType(pd).CubeColor(pd.Cube);
				string name = pd.JobType.GetCubeColorDisplayName(color);
				string units = pd.JobType.GetCubeColorDisplayUnits(color);
				var meanValue = type.GetSubPopMeanIntensity(o);
				var integratedValue = type.GetSubPopIntegratedIntensity(o);

				l.Add("  " + name + " Mean Intensity: "
					+ meanValue.ToFormattedString(true) + " " + units);
				l.Add("  " + name + " Integrated Intensity: "
					+ integratedValue.ToFormattedString(true) + " " + units);
			}

			// Trim removes the blank first entry and its newline when ret is empty, and the
			// leading "  " is then restored. For a passed object with area 12 the text starts "
			// Area: 12  µm²" and each further line is indented by its own two spaces.
			return "  " + string.Join(System.Environment.NewLine, l).Trim();
		}

		protected override string GetObjectNameFromContext(IProcDefObjectNameContext context)
		{
			return context.PhaseObjectName;
		}

		public override Solletra.IncuCyte.Models.Domain.Images.DeepView.DvImageRequestSpec CreateImageRequestSpec(Solletra.IncuCyte.Drawing.DeepView.DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, IDvJob job, DvDataRequestType dataRequestType)
		{
			// For a gating job the request is built against its ParentJob rather than the gating
			// job itself. Every other job goes straight to the base implementation.
			if (job is SubPopGatingJob)
			{
				var subPopJob = job as SubPopGatingJob;
				return base.CreateImageRequestSpec(dataSpec, identifier, subPopJob.ParentJob, dataRequestType);
			}

			return base.CreateImageRequestSpec(dataSpec, identifier, job, dataRequestType);
		}

		public override JobTaskIdentifier CreateJobTaskIdentifier(Job job, ScanDateTime sdt, Swell sw, SwellSite sws)
		{
			// A job without a parent uses the base identifier. A child job gets an identifier
			// holding the vessel ID, scan time, well, site and the parent job's ID, so its tasks
			// are keyed to the parent.
			return job.ParentJob == null
					? base.CreateJobTaskIdentifier(job, sdt, sw, sws)
					: new JobTaskIdentifier(job.Vessel.ID(), sdt, sw, sws, job.ParentJob.ID);
		}
	}
}
