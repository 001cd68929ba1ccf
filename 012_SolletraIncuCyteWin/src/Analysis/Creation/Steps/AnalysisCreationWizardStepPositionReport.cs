/*
 * Immutable pair of a current step number and a total step count, used to show wizard progress as
 * text.
 */
using System;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class AnalysisCreationWizardStepPositionReport
    {
        public AnalysisCreationWizardStepPositionReport(int aCurrentStepIndex1, int aTotalStepCount)
        {
            this.CurrentStepIndex1 = aCurrentStepIndex1;
            this.TotalStepCount = aTotalStepCount;
        }
        public int CurrentStepIndex1 { get; private set; }
        public int TotalStepCount { get; private set; }
        /// <summary>
        /// With CurrentStepIndex1 = 2 and TotalStepCount = 5 this gives "2 of 5"; the index is
        /// printed as stored, with no offset added.
        /// </summary>
        public override String ToString() { return String.Format("{0} of {1}", this.CurrentStepIndex1, this.TotalStepCount); }
    }
}
