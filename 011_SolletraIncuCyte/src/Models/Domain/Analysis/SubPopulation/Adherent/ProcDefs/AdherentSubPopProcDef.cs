/*
 * Holds the processing definition for adherent sub-population analysis, together with its
 * serializable state, its engine definition and a small set of filter types. The ProcDef wraps an
 * AdherentSubPopEngDef. That engine definition is built in one of two ways: from an image stack
 * set with default tunables, or from a saved state. The state copies the phase, tunables, object
 * filters and color settings back out of the engine definition. ToProcDef then rebuilds a ProcDef
 * from them, so the two forms round-trip. Color analysis flags and segmentation types are read
 * from the engine definition's channel on-set. Each filter type code maps to one cached instance
 * through an extension method.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;

#endregion using

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs {
	public class AdherentSubPopProcDef : BaseSubPopProcDef {
		private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;

		public AdherentSubPopEngFilterType FilterType;

		/// <summary>
		/// For a new definition, the engine definition takes its defaults from the stack set, and
		/// the phase model info is stamped with the current engine version.
		/// </summary>
		public AdherentSubPopProcDef(ProcDefImageStackSet aStackSet, String aName, User aUser, BuildType buildType) : base(aStackSet, aName, aUser, buildType) {
			this.EngineDef = new AdherentSubPopEngDef(aStackSet);
			this.PhaseModelStackSet = new PhaseModelStackSetInfo(this.EngineDef.Phase.PhaseModel, JobType.CurrentEngineVersion, aStackSet);
		}

		/// <summary>
		/// For a saved definition, the phase model info keeps the trainer version and read-only
		/// flag from the state, and it uses the StackSet set up by the base constructor.
		/// </summary>
		public AdherentSubPopProcDef(AdherentSubPopProcDefState aState, IScanVesselImageFactory aFactory) : base(aState, aFactory) {
			this.EngineDef = new AdherentSubPopEngDef(aState);
			this.PhaseModelStackSet = new PhaseModelStackSetInfo(this.EngineDef.Phase.PhaseModel, aState.Phase.PhaseModel.TrainerVersion, this.StackSet, aState.ReadOnly);
		}

		public override ProcDefState ToProcDefState() {
			return new AdherentSubPopProcDefState(this);
		}

		public override JobType JobType => JobTypeCode.AdherentSubPopulation.ToJobType();
		public AdherentSubPopEngDef EngineDef { get; private set; }

		public override Boolean AnalyzesPhase => true;

		/// <summary>
		/// Each of these flags is false while EngineDef is still null, for example during the base
		/// constructor, which runs before EngineDef is assigned.
		/// </summary>
		public override Boolean AnalyzesColor1 => this.EngineDef != null && this.EngineDef.Channels.Color1.On;
		public override Boolean AnalyzesColor2 => this.EngineDef != null && this.EngineDef.Channels.Color2.On;
		public override Boolean AnalyzesColor3 => this.EngineDef != null && this.EngineDef.Channels.Color3.On;

		/// <summary>
		/// Only Color1 and Color2 together count as two-color: with Color1 and Color3 on but Color2
		/// off, this returns false.
		/// </summary>
		public override Boolean Processes2Color => this.AnalyzesColor1 && this.AnalyzesColor2;

		/// <summary>
		/// A channel that is not analyzed reports null rather than a segmentation type, so callers
		/// have to handle null for channels that are off.
		/// </summary>
		public override ColorSegmentationType Color1SegmentationType {
			get {
				if (!this.AnalyzesColor1)
					return null;
				else
					return this.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType;
			}
		}

		public override ColorSegmentationType Color2SegmentationType {
			get {
				if (!this.AnalyzesColor2)
					return null;
				else
					return this.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType;
			}
		}

		public override ColorSegmentationType Color3SegmentationType {
			get {
				if (!this.AnalyzesColor3)
					return null;
				else
					return this.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType;
			}
		}

		public PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

		/// <summary>
		/// Yields an empty sequence, so no phase model types are offered for filtering.
		/// </summary>
		public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes() {
			yield break;
		}

		/// <summary>
		/// AnalyzesPhase is fixed at true here, so this always returns the stack set name.
		/// </summary>
		public override String TrainingCollectionName {
			get {
				if (!this.AnalyzesPhase)
					return "";
				return this.StackSet.Name;
			}
		}

		public override Boolean HasAny32BitProhibitedTrainingImages() {
			return false;
		}

		public override Boolean HasAtleastOneRequiredChannelOn => true;

		public override String UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_SubPop;

		public override Boolean HasAmbiguousColorChannels(ProcDefImageStackSet set) {
			return false;
		}

		/// <summary>
		/// The public list offers only top-hat segmentation. The internal list below also accepts
		/// surface fit.
		/// </summary>
		protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes {
			get {
				yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
			}
		}

		protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes {
			get {
				yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.NoMaskSurfaceFit.ToColorSegmentationType();
			}
		}

		/// <summary>
		/// Only mask channel configurations are changed; any other config returns untouched. Phase
		/// masks get outline-only drawing at width 2 but keep their on/off state. The confluence
		/// mask gets the same drawing and is also switched on.
		/// </summary>
		public override void SetPreviewMaskDefaults(IImageType iType, DvEngineChannelConfiguration config) {
			if (!(config is DvEngineMaskChannelConfiguration maskConfig))
				return;
			if (iType is SubPopPhaseMaskImageType) {
				maskConfig.MaskConfig.OutlineMode = OutlineModeCode.OutlineOnly;
				maskConfig.MaskConfig.OutlineWidth = 2;
			}
			if (iType is AdherentConfluenceMaskImageType) {
				maskConfig.On = true;
				maskConfig.MaskConfig.OutlineMode = OutlineModeCode.OutlineOnly;
				maskConfig.MaskConfig.OutlineWidth = 2;
			}
		}

		public override Boolean OffersPreviewMaskExplainations => true;
	}

	/// <summary>
	/// Flat copy of the engine definition's tunables, phase settings, object filters and color
	/// settings, which the second AdherentSubPopEngDef constructor reads back.
	/// </summary>
	public class AdherentSubPopProcDefState : ProcDefState {
		public Single Sensitivity;
		public Int32 CellContrastLevel;
		public Int32 SmoothingStrength;

		public PhaseEngDefState Phase;

		public SubPopObjectFiltersState ObjectFilters;

		#region Construction

		public AdherentSubPopProcDefState() { }

		public AdherentSubPopProcDefState(AdherentSubPopProcDef aProcDef) : base(aProcDef) {
			SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
			// The phase state pairs the phase engine definition with the stack set info, which is
			// how the trainer version read at restore time gets saved.
			this.Phase = new PhaseEngDefState(aProcDef.EngineDef.Phase, aProcDef.PhaseModelStackSet);
			this.CellContrastLevel = aProcDef.EngineDef.CellContrastLevel;
			this.SmoothingStrength = aProcDef.EngineDef.SmoothingStrength;
			this.Sensitivity = aProcDef.EngineDef.Sensitivity;
			this.ObjectFilters = new SubPopObjectFiltersState(aProcDef.EngineDef.ObjectFilters);
			this.ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
		}

		/// <summary>
		/// When no factory is given, a ThrowingScanVesselImageFactory is used in its place, so a
		/// definition can still be rebuilt without real image access.
		/// </summary>
		public override ProcDef ToProcDef(IScanVesselImageFactory factory = null) {
			factory = factory ?? new ThrowingScanVesselImageFactory();
			return new AdherentSubPopProcDef(this, factory);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// A channel counts as on when a color engine definition exists for it. A missing
		/// ColorEngDefs set reads as all off.
		/// </summary>
		public Boolean Color1On => this.ColorEngDefs?.Color1 != null;
		public Boolean Color2On => this.ColorEngDefs?.Color2 != null;
		public Boolean Color3On => this.ColorEngDefs?.Color3 != null;

		public override PhaseModelState GetPhaseModel() {
			return this.Phase?.PhaseModel;
		}

		public override ColorEngDefStateSet GetColorEngDefs() {
			return this.ColorEngDefs;
		}

		#endregion

		#region Standard

		public ColorEngDefStateSet ColorEngDefs { get; set; }

		#endregion
	}

	/// <summary>
	/// Three constructors: defaults from a stack set, values from saved state, or explicit phase
	/// and color definitions.
	/// </summary>
	public class AdherentSubPopEngDef : ReadOnlyBase {
		private PhaseEngDefExt _Phase;

		/// <summary>
		/// Channels come from the stack set. The color definitions use the cube's colors with
		/// top-hat segmentation, a background radius of 50 and no refinement. The tunables start at
		/// 1.0, 2 and 3.
		/// </summary>
		public AdherentSubPopEngDef(ProcDefImageStackSet aStackSet) : base(false) {
			#region Parse 

			this._Phase = new PhaseEngDefExt(JobTypeCode.AdherentSubPopulation.ToJobType());

			this.Channels = new AlysChannelOnSet(aStackSet.Channels);
			this.ColorEngDefs = new ColorEngDefSet(this.Channels, aStackSet.Cube.Colors, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);

			this.MagType = aStackSet.Magnification.TypeCode;

			this.Sensitivity = DefaultSensitivity;
			this.CellContrastLevel = DefaultCellContrastLevel;
			this.SmoothingStrength = DefaultSmoothingStrength;

			// The object filters are built last and receive this engine definition after every
			// other member has been set.
			this.ObjectFilters = new SubPopObjectFilters(this);
			#endregion
		}

		/// <summary>
		/// The state's color definitions set both the channel on-set and the color definitions. The
		/// default segmentation, radius and refinement are passed along here as well.
		/// </summary>
		public AdherentSubPopEngDef(AdherentSubPopProcDefState aState) : base(aState.ReadOnly) {
			#region Parse 

			this.Channels = new AlysChannelOnSet(true, aState.ColorEngDefs);
			this._Phase = PhaseEngDefExt.CreatePhaseEngDefExt(aState.Phase, aState.JobType.ToJobType(), aState.ReadOnly);
			this.ColorEngDefs = new ColorEngDefSet(aState.ColorEngDefs, aState.ReadOnly, AdherentSubPopEngDef.DefaultSegType, AdherentSubPopEngDef.DefaultBackgroundSubRadius, AdherentSubPopEngDef.DefaultRefType);

			this.MagType = aState.ObjectiveMagnificationType;

			this.Sensitivity = aState.Sensitivity;
			this.CellContrastLevel = aState.CellContrastLevel;
			this.SmoothingStrength = aState.SmoothingStrength;

			this.ObjectFilters = new SubPopObjectFilters(aState.ObjectFilters,  this);
			#endregion
		}


		/// <summary>
		/// This constructor sets only the phase, the channels and the color definitions. MagType,
		/// the tunables and ObjectFilters keep their language defaults, so Sensitivity is 0 rather
		/// than DefaultSensitivity and ObjectFilters is null.
		/// </summary>
		public AdherentSubPopEngDef(PhaseEngDefExt phase, ColorEngDef c1, ColorEngDef c2, ColorEngDef c3, Boolean readOnly) : base(readOnly) {
			this._Phase = phase;
			this.Channels = new AlysChannelOnSet(true, On(c1), On(c2), On(c3), false, false, false, false, false, false, false);

			this.ColorEngDefs = new ColorEngDefSet(c1, c2, c3, null, null, null);
		}

		#region Standard

		public AlysChannelOnSet Channels { get; private set; }
		/// <summary>
		/// Exposes the extended phase definition through its PhaseEngDef base type only.
		/// </summary>
		public PhaseEngDef Phase => this._Phase;
		public ColorEngDefSet ColorEngDefs { get; private set; }

		public Int32 CellContrastLevel { get; set; }
		public Int32 SmoothingStrength { get; set; }

		public ObjectiveMagnificationCode MagType { get; set; }

		public Single Sensitivity { get; set; }

		private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;
		private const Int32 DefaultBackgroundSubRadius = 50;
		private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;

		/// <summary>
		/// These public defaults are applied by the stack-set constructor.
		/// </summary>
		public const Single DefaultSensitivity = 1.0f;
		public const Int32 DefaultCellContrastLevel = 2;
		public const Int32 DefaultSmoothingStrength = 3;

		public SubPopObjectFilters ObjectFilters { get; private set; }

		#endregion
	}

	public abstract class AdherentSubPopEngFilterType {
		#region Standard

		public abstract AdherentSubPopEngFilterTypeCode TypeCode { get; }
		public abstract String Description { get; }

		#endregion

		#region Calcualted Properties

		/// <summary>
		/// Lazily maps every enum value through ToAdherentSubPopEngFilterType. If a code has no
		/// case in that switch, enumerating All throws UnexpectedCaseException.
		/// </summary>
		public static IEnumerable<AdherentSubPopEngFilterType> All => Enum.GetValues(typeof(AdherentSubPopEngFilterTypeCode)).Cast<AdherentSubPopEngFilterTypeCode>().Select(val => val.ToAdherentSubPopEngFilterType());

		#endregion Calcualted Properties

		#region Methods

		public override String ToString() {
			return this.Description;
		}

		#endregion Methods
	}

	public class ProtrusiveAdherentSubPopEngFilterType: AdherentSubPopEngFilterType {
		#region Standard

		public override AdherentSubPopEngFilterTypeCode TypeCode => AdherentSubPopEngFilterTypeCode.Protrusive;
		public override String Description => "Protrusive";

		#endregion

	}

	public class ThinAdherentSubPopEngFilterType : AdherentSubPopEngFilterType {
		#region Standard

		public override AdherentSubPopEngFilterTypeCode TypeCode => AdherentSubPopEngFilterTypeCode.Thin;
		public override String Description => "Thin";

		#endregion

	}
	
	public class NonadherentAdherentSubPopEngFilterType : AdherentSubPopEngFilterType {
		#region Standard

		public override AdherentSubPopEngFilterTypeCode TypeCode => AdherentSubPopEngFilterTypeCode.Nonadherent;
		public override String Description => "Non-adherent";

		#endregion

	}

	public class CocultureAdherentSubPopEngFilterType : AdherentSubPopEngFilterType {
		#region Standard

		public override AdherentSubPopEngFilterTypeCode TypeCode => AdherentSubPopEngFilterTypeCode.Coculture;
		public override String Description => "Co-culture";

		#endregion

	}

	/// <summary>
	/// Each filter type instance is created the first time it is requested and then reused, so
	/// converting the same code always returns the same object after that.
	/// </summary>
	public static class DvColorChannelTypeCodeExtensions {
		#region ToAdherentSubPopEngFilterType

		private static ProtrusiveAdherentSubPopEngFilterType _Protrusive;
		private static ProtrusiveAdherentSubPopEngFilterType Protrusive {
			get {
				if (_Protrusive == null)
					_Protrusive = new ProtrusiveAdherentSubPopEngFilterType();
				return _Protrusive;
			}
		}

		private static ThinAdherentSubPopEngFilterType _Thin;
		private static ThinAdherentSubPopEngFilterType Thin {
			get {
				if (_Thin == null)
					_Thin = new ThinAdherentSubPopEngFilterType();
				return _Thin;
			}
		}

		private static NonadherentAdherentSubPopEngFilterType _Nonadherent;
		private static NonadherentAdherentSubPopEngFilterType Nonadherent {
			get {
				if (_Nonadherent == null)
					_Nonadherent = new NonadherentAdherentSubPopEngFilterType();
				return _Nonadherent;
			}
		}

		private static CocultureAdherentSubPopEngFilterType _Coculture;
		private static CocultureAdherentSubPopEngFilterType Coculture {
			get {
				if (_Coculture == null)
					_Coculture = new CocultureAdherentSubPopEngFilterType();
				return _Coculture;
			}
		}

		/// <summary>
		/// Maps each of the four codes to its cached instance. Any other value throws
		/// UnexpectedCaseException carrying the code.
		/// </summary>
		public static AdherentSubPopEngFilterType ToAdherentSubPopEngFilterType(this AdherentSubPopEngFilterTypeCode code) {
			switch (code) {
				case AdherentSubPopEngFilterTypeCode.Protrusive:
					return Protrusive;
				case AdherentSubPopEngFilterTypeCode.Thin:
					return Thin;
				case AdherentSubPopEngFilterTypeCode.Nonadherent:
					return Nonadherent;
				case AdherentSubPopEngFilterTypeCode.Coculture:
					return Coculture;
				default:
					throw new UnexpectedCaseException(code);
			}
		}
		#endregion
	}


}
