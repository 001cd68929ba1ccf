/*
 * Wraps a metric grid data source with calls that hide default columns using user preferences, set
 * auto-filter conditions and substitute NaN with a string.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
    public interface IJobResultGridDataSource
    {
        AnalysisPreviewMetricGridDataSource DataSource { get; }
        void HideDefaultColumns( CustomGridView grid, IncuCyteUserPreferences userPrefs );
        void SetAutoFilterCondition( CustomGridView gv );
        void SubstitueNaNByString();
    }
}
