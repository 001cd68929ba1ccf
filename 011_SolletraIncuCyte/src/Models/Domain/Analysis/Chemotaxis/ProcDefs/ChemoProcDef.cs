/*
 * Base class for chemotaxis procedure definitions, which answer their channel questions from the
 * engine definition that subclasses assign. CreateChemoProcDef maps a saved state to its chemo job
 * type and lets that type build the concrete definition, and ToProcDefState goes the other way.
 * Phase-model filtering, the training collection name, 32-bit training image checks and ambiguous
 * color checks all return fixed empty or false results.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
	public abstract class ChemoProcDef : ProcDef
	{
		protected ChemoProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser,
			ColorSegmentationType defaultSegType, int? defaultBackgroundSubRadius, BuildType buildType)
			: base(aStackSet, aName, aUser, buildType) { }

		protected ChemoProcDef(ChemoProcDefState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory) { }

		public static ChemoProcDef CreateChemoProcDef(ChemoProcDefState aState, IScanVesselImageFactory aScanVesselImageFactory)
		{
			// A null state gives null rather than an error, but a state whose job type is not a
			// chemo job type throws.
			if (aState == null)
				return null;
			ChemoJobType jt = aState.JobType.ToJobType() as ChemoJobType;
			if (jt == null)
				throw new UnexpectedCaseException("ChemoProcDefState must have a ChemoJobType.");
			return jt.CreateChemoProcDef(aState, aScanVesselImageFactory);
		}

		public override ProcDefState ToProcDefState()
		{
			return new ChemoProcDefState(this);
		}

		public ChemoEngDef EngineDef { get; protected set; }
		public override bool Processes2Color { get { return AnalyzesColor1 && AnalyzesColor2; } }
		/// <summary>
		/// Null-conditional access makes each channel report false while EngineDef or its channel
		/// set is null, so a definition without an engine definition analyzes nothing.
		/// </summary>
		public override bool AnalyzesColor1 { get { return EngineDef?.Channels?.Color1?.On == true; } }
		public override bool AnalyzesColor2 { get { return EngineDef?.Channels?.Color2?.On == true; } }
		public override bool AnalyzesColor3 { get { return EngineDef?.Channels?.Color3?.On == true; } }
		public override bool AnalyzesPhase { get { return EngineDef?.Channels?.Phase?.On == true; } }
		public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
		{
			yield break;
		}
		public abstract PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

		public override string TrainingCollectionName { get { return ""; } }
		public override bool HasAny32BitProhibitedTrainingImages()
		{ 
			return false;
		}
		/// <summary>
		/// True when at least one of the three colors or phase is on; with all of them off, there
		/// is no channel to analyze.
		/// </summary>
		public override bool HasAtleastOneRequiredChannelOn { get { return AnalyzesColor1 || AnalyzesColor2 || AnalyzesColor3 || AnalyzesPhase; } }
		public override string UnableToPreviewMessageHtml { get { return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Chemo; } }
		public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
		{
			return false;
		}
		public ChemoJobType ChemoJobType { get { return ((ChemoJobTypeCode)JobType.TypeCode).ToChemoJobType(); } }
	}
}
