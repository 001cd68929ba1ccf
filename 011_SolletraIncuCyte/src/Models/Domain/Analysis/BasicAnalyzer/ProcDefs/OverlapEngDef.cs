/*
 * Holds the object filters for one overlap channel, either new and editable or rebuilt from saved
 * state with a read-only flag. The static Create picks the path: a null state gives a new editable
 * definition and ignores readOnly.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

    public class OverlapEngDef : ReadOnlyBase
    {
        public OverlapEngDef()
            : base(false)
        {
            this.ObjectFilters = new OverlapFilters(this);
        }

        private OverlapEngDef(OverlapEngDefState aState, bool readOnly)
            : base(readOnly)
        {
            this.ObjectFilters = new OverlapFilters(aState.ObjectFilters, this);
        }

        public static OverlapEngDef Create(OverlapEngDefState state, bool readOnly)
        {
            if (state == null)
            {
                return new OverlapEngDef();
            }

            return new OverlapEngDef(state, readOnly);
        }

        public OverlapEngDef(OverlapFilters filters, bool readOnly)
            : base(readOnly)
        {
            this.ObjectFilters = filters;
        }

        public OverlapFilters ObjectFilters { get; private set; }
    }
}
