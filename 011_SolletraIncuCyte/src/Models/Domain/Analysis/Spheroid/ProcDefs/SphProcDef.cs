/*
 * Defines a spheroid analysis procedure on top of ProcDef and leaves the choice of analyzed
 * channels to its SphEngDef. That definition is built either from an image stack set or from a
 * saved SphProcDefState, and ToProcDefState converts back to that state form. Channel flags read
 * false while EngineDef is null. Display names use a user-given object name for an analyzed
 * channel, otherwise a fixed brightfield label or the cube color's name. Phase model types, 32-bit
 * training checks, ambiguous channels and metric editing all report none or false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
	public class SphProcDef : ProcDef
	{
		private const int DefaultBackgroundSubRadius = 100;

		public SphProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser)
			: base(aStackSet, aName, aUser)
		{
			this.EngineDef = new SphEngDef(aStackSet);
		}

		public SphProcDef(SphProcDefState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory)
		{
			this.EngineDef = new SphEngDef(aState);
		}

		public override ProcDefState ToProcDefState()
		{
			return new SphProcDefState(this);
		}

		public SphEngDef EngineDef { get; private set; }

		public override JobType JobType => JobTypeCode.Spheroid.ToJobType();

		/// <summary>
		/// Phase here means the brightfield channel, and AnalyzesBrightField is an alias for it.
		/// EngineDef is assigned only after the base constructor runs, so this returns false if
		/// read before then.
		/// </summary>
		public override bool AnalyzesPhase
		{
			get
			{
				if (EngineDef != null)
				{
					return EngineDef.BrightFieldOn;
				}
				return false;
			}
		}

		public bool AnalyzesBrightField => AnalyzesPhase;

		public override bool AnalyzesColor1
		{
			get
			{
				if (EngineDef != null)
				{
					return EngineDef.Color1On;
				}
				return false;
			}
		}

		public override bool AnalyzesColor2
		{
			get
			{
				if (EngineDef != null)
				{
					return EngineDef.Color2On;
				}
				return false;
			}
		}

		public bool Analyzes2Colors => AnalyzesColor1 && AnalyzesColor2;

		public CubeColor Color1CubeColor => Cube.Color1;

		public CubeColor Color2CubeColor => Cube.Color2;

		public override bool Processes2Color => AnalyzesColor1 && AnalyzesColor2;

		/// <summary>
		/// Null when the channel is off; otherwise the segmentation type is read through
		/// EngineDef.Color1, which must then be non-null.
		/// </summary>
		public override ColorSegmentationType Color1SegmentationType
		{
			get
			{
				if (!AnalyzesColor1)
				{
					return null;
				}
				return EngineDef.Color1.SegmentationDef.SegmentationType;
			}
		}

		public override ColorSegmentationType Color2SegmentationType
		{
			get
			{
				if (!AnalyzesColor2)
				{
					return null;
				}
				return EngineDef.Color2.SegmentationDef.SegmentationType;
			}
		}

		/// <summary>
		/// Yields nothing, so callers get an empty sequence rather than null.
		/// </summary>
		public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
		{
			yield break;
		}

		/// <summary>
		/// Empty when brightfield is off; otherwise the stack set's name.
		/// </summary>
		public override string TrainingCollectionName
		{
			get
			{
				if (!AnalyzesPhase)
				{
					return "";
				}
				return base.StackSet.Name;
			}
		}

		public override bool HasAny32BitProhibitedTrainingImages()
		{
			return false;
		}

		public override bool HasAtleastOneRequiredChannelOn => AnalyzesPhase || AnalyzesColor1 || AnalyzesColor2;

		public override string UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Counting;

		public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
		{
			return false;
		}

		public override string BrightFieldObjectName => PhaseObjectName;

		/// <summary>
		/// A non-blank object name is used only when brightfield is analyzed; Description and Title
		/// differ only in their fixed fallback labels.
		/// </summary>
		public string BrightFieldDescription
		{
			get
			{
				if (AnalyzesPhase && !string.IsNullOrWhiteSpace(PhaseObjectName))
				{
					return PhaseObjectName;
				}
				return "Brightfield Object";
			}
		}

		public string BrightFieldTitle
		{
			get
			{
				if (AnalyzesPhase && !string.IsNullOrWhiteSpace(PhaseObjectName))
				{
					return PhaseObjectName;
				}
				return "Brightfield";
			}
		}

		/// <summary>
		/// The fallback appends " Object" to the cube color's name, so a color named Green gives
		/// "Green Object".
		/// </summary>
		public string Color1Description
		{
			get
			{
				if (AnalyzesColor1 && !string.IsNullOrWhiteSpace(Color1ObjectName))
				{
					return Color1ObjectName;
				}
				return Color1CubeColor.Name + " Object";
			}
		}

		public string Color1Title
		{
			get
			{
				if (AnalyzesColor1 && !string.IsNullOrWhiteSpace(Color1ObjectName))
				{
					return Color1ObjectName;
				}
				return Color1CubeColor.Name;
			}
		}

		public string Color2Description
		{
			get
			{
				if (AnalyzesColor2 && !string.IsNullOrWhiteSpace(Color2ObjectName))
				{
					return Color2ObjectName;
				}
				return Color2CubeColor.Name + " Object";
			}
		}

		public string Color2Title
		{
			get
			{
				if (AnalyzesColor2 && !string.IsNullOrWhiteSpace(Color2ObjectName))
				{
					return Color2ObjectName;
				}
				return Color2CubeColor.Name;
			}
		}

		public override bool OffersImprovedC1Images => AnalyzesC1WithBackSub;

		public override bool OffersImprovedC2Images => AnalyzesC2WithBackSub;

		/// <summary>
		/// Lists five segmentation types in a fixed order, and the list is rebuilt each time it is
		/// enumerated.
		/// </summary>
		public override IEnumerable<ColorSegmentationType> GetSupportedSegmentationTypes
		{
			get
			{
				yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.NoMask.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
			}
		}

		public override bool SupportsMetricEdit()
		{
			return false;
		}
	}
}
