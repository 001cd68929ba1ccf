/*
 * Holds a job's phase-processing settings and converts them to and from the flat PhaseEngDefState
 * record. The settings are a phase model, a model size adjustment, a hole-fill area, a pixel size
 * adjustment and object filters. Create uses a job-type default when no state was saved, and
 * otherwise rebuilds the object from the state. The model size adjustment is kept in memory at ten
 * times its stored value: stored 1.5 becomes 15 here, and ScaledModelAdjustment turns it back into
 * 1.5 when saving. Setters call AssertEditable, so a read-only instance rejects edits.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
	public class PhaseEngDef : ReadOnlyBase
	{
		private float _ModelSizeAdjustment;
		private float _HoleFillArea;
		private int _SizeAdjustment;

		/// <summary>
		/// Default built from the job type, always editable. It creates a model of the default type
		/// only when phase training is supported, so otherwise PhaseModel stays null. It sets the
		/// adjustment to 10 (1.0 once scaled) and leaves hole fill and size adjustment at zero.
		/// </summary>
		public PhaseEngDef(JobType jt) : base(false) {
			if (jt.SupportsPhaseTraining && jt.DefaultPhaseModelType == null) {
				throw new UnexpectedCaseException("When a jobtype supports phase training it should have a phase model type defined.");
			}
			if (jt.SupportsPhaseTraining) {
				PhaseModel = new PhaseModelExt(jt.DefaultPhaseModelType);
			}
			_ModelSizeAdjustment = 10f;
			ObjectFilters = new PhaseFilters();
		}

		/// <summary>
		/// Missing nullable fields fall back to zero. A null saved model gives a null PhaseModel,
		/// because CreatePhaseModelExt returns null for null state.
		/// </summary>
		protected PhaseEngDef(PhaseEngDefState state, bool aReadOnly) : this(
			PhaseModelExt.CreatePhaseModelExt(state.PhaseModel, aReadOnly),
			(state.ModelSizeAdjustment ?? 0f) * 10f,
			state.HoleFillArea_um2 ?? 0f,
			state.SizeAdjustment_pixels ?? 0,
			new PhaseFilters(state.ObjectFilters, aReadOnly), aReadOnly) { }

		public PhaseEngDef(PhaseModelExt phaseModel, float modelSizeAdjustment, float holeFillArea, int sizeAdjustment, PhaseFilters phaseFilters,bool aReadOnly) : base(aReadOnly)
		{
			PhaseModel = phaseModel;
			_ModelSizeAdjustment = modelSizeAdjustment;
			_HoleFillArea = holeFillArea;
			_SizeAdjustment = sizeAdjustment;
			ObjectFilters = phaseFilters;
		}

		/// <summary>
		/// A null state means nothing was saved, so the job-type default is returned and aReadOnly
		/// is not applied.
		/// </summary>
		public static PhaseEngDef Create(PhaseEngDefState state, JobType jt, bool aReadOnly) {
			if(state == null) { return new PhaseEngDef(jt); }
			return new PhaseEngDef(state, aReadOnly);
		}

		public PhaseModel PhaseModel { get; private set; }

		public float ModelSizeAdjustment {
			get { return _ModelSizeAdjustment; }
			set {
				AssertEditable();
				_ModelSizeAdjustment = value;
			}
		}

		public float HoleFillArea {
			get { return _HoleFillArea; }
			set {
				AssertEditable();
				_HoleFillArea = value;
			}
		}

		public int SizeAdjustment {
			get { return _SizeAdjustment; }
			set {
				AssertEditable();
				_SizeAdjustment = value;
			}
		}

		public PhaseFilters ObjectFilters { get; private set; }

		public float ScaledModelAdjustment {
			get { return ScaleModelAdjustment(_ModelSizeAdjustment); }
		}

		/// <summary>
		/// Divides by 10; for example, an in-memory 10 gives 1.0.
		/// </summary>
		private float ScaleModelAdjustment(float unscaledModelAdjustment) {
			return unscaledModelAdjustment / 10f;
		}

		/// <summary>
		/// Unlike the other settings, this flag has no AssertEditable check and is not written to
		/// PhaseEngDefState.
		/// </summary>
		public bool ForceTrain { get; set; }
	}

	public class PhaseEngDefState
	{
		public PhaseModelState PhaseModel;
		public float? ModelSizeAdjustment;
		public float? HoleFillArea_um2;
		public int? SizeAdjustment_pixels;
		public PhaseFiltersState ObjectFilters;

		public PhaseEngDefState() { }

		/// <summary>
		/// PhaseModel ends up null when either aDef.PhaseModel or pModelStackSet is null, as
		/// PhaseModelState.Create returns null then.
		/// </summary>
		public PhaseEngDefState(PhaseEngDef aDef,PhaseModelStackSetInfo pModelStackSet) {
			ModelSizeAdjustment = aDef.ScaledModelAdjustment;
			HoleFillArea_um2 = aDef.HoleFillArea;
			SizeAdjustment_pixels = aDef.SizeAdjustment;
			ObjectFilters = new PhaseFiltersState(aDef.ObjectFilters);
            PhaseModel = PhaseModelState.Create(aDef.PhaseModel,pModelStackSet);
        }
    }
}
