/*
 * Top-only chemotaxis procedure definition. It builds a ChemoTopEngDef from either a new image
 * stack set or a saved state. When the job type supports phase training, it also creates the phase
 * model stack set, which ties the engine's phase model to a trainer version and images. It lists
 * the color segmentation types it offers, plus one extra internal type, and reports a color's
 * segmentation type only when that color is analyzed.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
	public class ChemoTopProcDef : ChemoProcDef
	{
		private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
		private const int DefaultBackgroundSubRadius = 20;

		public ChemoTopProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType)
			: base(aStackSet, aName, aUser, DefaultSegType.ToColorSegmentationType(), DefaultBackgroundSubRadius, buildType)
		{
			EngineDef = new ChemoTopEngDef(aStackSet, ChemoJobType);
			// EngineDef must be assigned before this call, because CreatePhaseModelStackSetInfo
			// reads its phase model.
			if (JobType.SupportsPhaseTraining)
				PhaseModelStackSet = CreatePhaseModelStackSetInfo(aStackSet);
		}

		public ChemoTopProcDef(ChemoProcDefState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory)
		{
			EngineDef = new ChemoTopEngDef(aState);
			if (JobType.SupportsPhaseTraining)
			{
				// Saved phase settings keep their recorded trainer version and read-only flag.
				// Without them, a new stack set is made with the job type's current engine version
				// and this definition's StackSet.
				if (aState.Phase != null)
				{
					PhaseModelState pm = aState.Phase.PhaseModel;
					PhaseModelStackSet = new PhaseModelStackSetInfo
						(EngineDef.Phase.PhaseModel, pm.TrainerVersion, StackSet, aState.ReadOnly);
				}
				else
					PhaseModelStackSet = CreatePhaseModelStackSetInfo(StackSet);
			}
		}

		protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
		{
			get
			{
				yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
			}
		}
		/// <summary>
		/// Adds surface-fit background subtraction to the three types listed in
		/// SupportedSegmentationTypes.
		/// </summary>
		protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
		{
			get
			{
				yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
			}
		}

		private PhaseModelStackSetInfo CreatePhaseModelStackSetInfo(IChangedImageStacks imageStackSet)
		{
			return new PhaseModelStackSetInfo
				(EngineDef.Phase.PhaseModel, JobType.CurrentEngineVersion, imageStackSet);
		}

		public override PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

		/// <summary>
		/// Hides the base property with a typed view; the getter casts, so it throws if the base
		/// holds a different engine definition type.
		/// </summary>
		private new ChemoTopEngDef EngineDef { get { return (ChemoTopEngDef)base.EngineDef; } set { base.EngineDef = value; } }
		public override JobType JobType { get { return JobTypeCode.ChemotaxisTop.ToJobType(); } }
		public override ColorSegmentationType Color1SegmentationType
		{
			get { return AnalyzesColor1 ? EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType : null; }
		}
		public override ColorSegmentationType Color2SegmentationType
		{
			get { return AnalyzesColor2 ? EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType : null; }
		}
		public override ColorSegmentationType Color3SegmentationType
		{
			get { return AnalyzesColor3 ? EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType : null; }
		}
	}
}
