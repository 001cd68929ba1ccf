/*
 * Gives a table's archive flag and its default data as a list of strings.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public interface IDbTable
    {
        bool IsArchived { get; }
        List<string> DefaultData { get; }
    }
}
