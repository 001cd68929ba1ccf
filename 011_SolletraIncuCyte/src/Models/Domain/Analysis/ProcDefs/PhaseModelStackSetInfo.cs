/*
 * Links a phase model to the job version that trained it and to a set of image stacks, clearing
 * the model's trained values when either one changes. The constructor subscribes to the stack
 * set's ImageStacksChanged event, and a notification with clearPhaseModel true clears the values.
 * Assigning a trainer version with a different ID also clears them. LoadTrainedValues records the
 * trainer version and loads the values in one step.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
	public class PhaseModelStackSetInfo : ReadOnlyBase
	{
		public PhaseModelStackSetInfo(IPhaseModel pModel, IJobVersion trainerVersion,IChangedImageStacks aStackSet) : this(pModel, trainerVersion, aStackSet, false) { }

		public PhaseModelStackSetInfo(IPhaseModel pModel,IJobVersion trainerVersion, IChangedImageStacks aStackSet, bool aReadOnly) : base(aReadOnly){
			_PhaseModel = pModel;
			_TrainerVersion = trainerVersion;
			StackSet = aStackSet;

			// aStackSet must be non-null, because the handler is attached here.
			StackSet.ImageStacksChanged += StackSet_ImageStacksChanged;
		}

		public bool HasPhaseModelValues {
			get {
				return !_PhaseModel.HasNullValues;
			}
		}

		public IJobVersion TrainerVersion {
			get {
				return _TrainerVersion;
			}
			set {
				AssertEditable();
				// An equal ID leaves everything unchanged. A null on either side counts as a
				// change and clears the values.
				if(TrainerVersion != null && value!=null && TrainerVersion.ID == value.ID) return;
				_TrainerVersion = value;
				_PhaseModel?.ClearValues();
			}
		}

		public IChangedImageStacks StackSet { get; private set; }

		public void LoadTrainedValues(IJobVersion aTrainerVersion, PhaseModelValues vals, int processingKeepoutBiased_pixels = 125) {
			AssertEditable();
			SnAssert.NotNull(aTrainerVersion);
			_TrainerVersion = aTrainerVersion;
			_PhaseModel?.LoadTrainedValues(vals, processingKeepoutBiased_pixels);			
		}

		/// <summary>
		/// Only checks that newStack is non-null and that the model has no values; the stack's
		/// contents are not compared. With no model the result is false.
		/// </summary>
		public bool RequiresTrainingDueToImageStack(Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet newStack) {
			if (newStack == null) return false;
			return _PhaseModel?.HasNullValues ?? false;
		}

		private IPhaseModel _PhaseModel;
		private IJobVersion _TrainerVersion;

		private void StackSet_ImageStacksChanged(bool clearPhaseModel) {
			if (clearPhaseModel) { _PhaseModel?.ClearValues(); }
		}
	}
}
