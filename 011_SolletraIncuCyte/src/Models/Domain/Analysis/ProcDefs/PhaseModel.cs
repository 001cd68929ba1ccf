/*
 * Represents a phase model: its type, a processing keep-out value in pixels and its trained
 * PhaseModelValues, with checks for whether retraining is needed. Trained values belong to one
 * type and keep-out setting. Changing either one through its setter discards Values, while
 * LoadTrainedValues sets the values and the keep-out together. PhaseModelExt opens up the
 * protected keep-out setter and adds a factory that returns null for null state.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
	public class PhaseModel : ReadOnlyBase, IPhaseModel
	{
		/// <summary>
		/// Both public constructors start with a keep-out of 125, the same default that
		/// LoadTrainedValues uses.
		/// </summary>
		public PhaseModel(PhaseModelType aModelType) {
			_PhaseModelType = aModelType;
			_ProcessingKeepoutBiased = 125;
		}

		public PhaseModel(PhaseModelType aModelType, PhaseModelValues aValues) {
			_PhaseModelType = aModelType;
			_Values = aValues;
			_ProcessingKeepoutBiased = 125;
		}

		/// <summary>
		/// Restores a saved model. A null saved Values gives null Values, since
		/// PhaseModelValues.Create returns null for it.
		/// </summary>
		protected PhaseModel(PhaseModelState aState, bool aReadOnly) : base(aReadOnly) {
			ID = aState.PhaseModelID;
			_PhaseModelType = aState.PhaseModelType.ToPhaseModelType();
			_Values = PhaseModelValues.Create(aState.Values);
			_ProcessingKeepoutBiased = aState.ProcessingKeepoutBiased;
		}

		public static PhaseModel Create(PhaseModelState aState, bool aReadOnly) {
			if (aState == null) {
				return null;
			}
			return new PhaseModel(aState, aReadOnly);
		}

		public int ID { get; private set; }

		public PhaseModelType PhaseModelType {
			get {
				return _PhaseModelType;
			}
			set {
				AssertEditable();
				if (_PhaseModelType == value) {
					return;
				}
				_PhaseModelType = value;
				Values = null;    // Changing the model type clears out any values that had been previous trained.
			}
		}

		/// <summary>
		/// A null newType never requires training, and having no current type always does. A
		/// different TypeCode requires training. With the same TypeCode, training is needed only
		/// when no values are loaded, so same code with null Values returns true.
		/// </summary>
		public bool RequiresTrainingDueToModelType(PhaseModelType newType) {
			if (newType == null) return false;
			if (PhaseModelType == null) {
				return true;
			} else {
				if (PhaseModelType.TypeCode != newType.TypeCode) {
					return true;
				} else {
					return Values == null;
				}
			}
		}

		/// <summary>
		/// Writes the keep-out field directly, because the property setter would clear the values
		/// just loaded whenever the keep-out changes.
		/// </summary>
		public void LoadTrainedValues(PhaseModelValues vals, int processingKeepoutBiased_pixels = 125) {
			AssertEditable();
			SnAssert.NotNull(vals);
			Values = vals;
			_ProcessingKeepoutBiased = processingKeepoutBiased_pixels;
		}

		public int ProcessingKeepoutBiased {
			get { return _ProcessingKeepoutBiased; }
			protected set {
				AssertEditable();
				// Only a real change clears the trained values; setting the same number keeps
				// them.
				if(_ProcessingKeepoutBiased != value) {
					_ProcessingKeepoutBiased = value;
					Values = null;
				}
			}
		}

		public PhaseModelValues Values
		{
			get { return _Values; }
			private set {
				AssertEditable();
				_Values = value;
			}
		}

		/// <summary>
		/// True whenever the stored keep-out differs. For example, stored 125 and asked about 100
		/// gives true.
		/// </summary>
		public bool RequiresTrainingDueToProcessingKeepoutBiased(int processingKeepoutBiased_pixels) {
			return !(ProcessingKeepoutBiased == processingKeepoutBiased_pixels);
		}

		/// <summary>
		/// These explicit interface members let PhaseModelStackSetInfo clear or test values through
		/// IPhaseModel. Clearing still goes through AssertEditable.
		/// </summary>
		void IPhaseModel.ClearValues() {
			Values = null;
		}

		bool IPhaseModel.HasNullValues {
			get {
				return Values == null;
			}
		}

		public bool RequiresTraining(PhaseModelType newType, int processingKeepoutBiased_pixels) {
			return RequiresTrainingDueToModelType(newType) || RequiresTrainingDueToProcessingKeepoutBiased(processingKeepoutBiased_pixels);
		}

		private PhaseModelType _PhaseModelType;
		private int _ProcessingKeepoutBiased;
		private PhaseModelValues _Values;
	}

	public class PhaseModelExt : PhaseModel
	{
		public PhaseModelExt(PhaseModelType modelType)
			: base(modelType) { }

		private PhaseModelExt(PhaseModelState aState, bool aReadOnly) 
			: base(aState, aReadOnly) { }

		public static PhaseModelExt CreatePhaseModelExt(PhaseModelState aState, bool aReadOnly) {
			if (aState == null) {
				return null;
			}
			return new PhaseModelExt(aState, aReadOnly);
		}

		public PhaseModelExt(PhaseModelType modelType, PhaseModelValues values)
			: base(modelType, values) { }

		/// <summary>
		/// Public route to the protected keep-out setter, so a changed value also discards trained
		/// values.
		/// </summary>
		public void SetProcessingKeepoutBiased(int val) {
			this.ProcessingKeepoutBiased = val;
		}
	}
}
