/*
 * Saveable snapshot of a PhaseModel together with the trainer version taken from its
 * PhaseModelStackSetInfo. Create returns null unless both inputs are present, so the private
 * constructor always receives non-null arguments.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
	public class PhaseModelState {
		public int PhaseModelID;
		public PhaseModelTypeCode PhaseModelType;
		public PhaseModelValuesState Values;
		public int ProcessingKeepoutBiased;
		public JobVersion TrainerVersion;

		public PhaseModelState() { }

		private PhaseModelState(PhaseModel aPhaseModel, PhaseModelStackSetInfo pModelStackSetInfo) {
			SnAssert.NotNull(aPhaseModel,pModelStackSetInfo);
			PhaseModelID = aPhaseModel.ID;
			PhaseModelType = aPhaseModel.PhaseModelType.TypeCode;
			ProcessingKeepoutBiased = aPhaseModel.ProcessingKeepoutBiased;
			// Wraps the trainer version in a new JobVersion, so stackset info must carry a trainer
			// version here.
			TrainerVersion = new JobVersion(pModelStackSetInfo.TrainerVersion);
			// Null trained values stay null, so an untrained model can be saved.
			Values = aPhaseModel.Values!=null ? new PhaseModelValuesState(aPhaseModel.Values) : null;
		}

		public static PhaseModelState Create(PhaseModel aPhaseModel, PhaseModelStackSetInfo aStackSetInfo) {
			if(aPhaseModel==null || aStackSetInfo == null) { return null; }
			return new PhaseModelState(aPhaseModel,aStackSetInfo);
		}
	}
}
