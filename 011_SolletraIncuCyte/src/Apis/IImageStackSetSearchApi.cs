/*
 * Lists all image stack sets, with the same signature as the matching IImageStackGridApi member.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Apis
{
    public interface IImageStackSetSearchApi
    {
        IEnumerable<ISearchProcDefImageStackSet> GetAllSearchImageStackSets();
    }
}
