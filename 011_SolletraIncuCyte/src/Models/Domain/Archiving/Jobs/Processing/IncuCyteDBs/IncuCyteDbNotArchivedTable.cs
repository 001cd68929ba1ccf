/*
 * Base for IncuCyte database tables that are not archived. IsArchived is false, and default data
 * is empty unless a subclass overrides it.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    [DbTableDefSkip]
    public abstract class IncuCyteDbNotArchivedTable: IDbNotArchivedTable, IIncuCyteDbTable
    {
        public bool IsArchived => false;
        public virtual List<string> DefaultData => new List<string>();
    }

}
