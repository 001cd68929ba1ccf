/*
 * An archived job task, seen as its archive job id and an optional stop time.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;

    public interface IArchiveJobTask
    {
        int ArchiveJobID { get; }

        DateTime? StopAt { get; }
    }
}
