/*
 * Holds an ordered list of wizard steps and switches their IsEnabled flag, either for every step
 * at once or only for the steps whose runtime type name matches a given string.
 */
using System.Linq;
using System.Collections.Generic;
using Solletra;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class AnalysisCreationWizardStepGroup
    {
        private List<AnalysisCreationWizardStep> _Steps;

        public AnalysisCreationWizardStepGroup()
            : base()
        {
            this._Steps = new List<AnalysisCreationWizardStep>();
        }

        public void AddStep(AnalysisCreationWizardStep step)
        {
            // Null steps are rejected by the assert, but the same step can be added more than
            // once.
            SnAssert.NotNull(step);
            this._Steps.Add(step);
        }
        public IEnumerable<AnalysisCreationWizardStep> Steps { get { return _Steps; } }

        public void SetStepsEnabled(bool enabled)
        {
            foreach (AnalysisCreationWizardStep step in this.Steps)
            {
                step.IsEnabled = enabled;
            }
        }
        public void SetStepEnabled(string stepName, bool enabled)
        {
            // Matching uses GetType().ToString(), which is the namespace-qualified type name, so
            // passing "PreviewProcDefWizardStep" alone matches nothing; ToList takes a snapshot
            // before the flags change.
            foreach (AnalysisCreationWizardStep step in Steps.Where(p => p.GetType().ToString() == stepName).ToList())
            {
                step.IsEnabled = enabled;
            }
        }
    }
}
