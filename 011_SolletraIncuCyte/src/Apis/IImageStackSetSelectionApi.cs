/*
 * Lets a set selection view list full ProcDefImageStackSet objects instead of search rows, and
 * reach the grid API and the user.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IImageStackSetSelectionApi
    {
        IEnumerable<ProcDefImageStackSet> GetAllProcDefImageStackSets();
        IImageStackGridApi ImageStackGridApi();
        User CurrentUser();
    }
}
