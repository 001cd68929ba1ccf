/*
 * Saved form of an OverlapEngDef, holding only the state of its object filters; the copy
 * constructor asserts that the source definition is not null.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

    public class OverlapEngDefState
    {
        public OverlapEngDefState()
        {
        }

        public OverlapEngDefState(OverlapEngDef aDef)
        {
            SnAssert.NotNull(aDef);

            this.ObjectFilters = new OverlapFiltersState(aDef.ObjectFilters);
        }

        public OverlapFiltersState ObjectFilters { get; set; }
    }
}
