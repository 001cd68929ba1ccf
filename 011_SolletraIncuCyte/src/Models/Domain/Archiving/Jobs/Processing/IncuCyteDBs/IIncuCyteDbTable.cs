namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    /// <summary>
    /// Marks the table definitions of the main database; the archive finds them through this type.
    /// </summary>
    public interface IIncuCyteDbTable : IDbTable
    {
    }
}
