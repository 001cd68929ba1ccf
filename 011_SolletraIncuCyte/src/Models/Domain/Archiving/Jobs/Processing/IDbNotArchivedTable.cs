namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    /// <summary>
    /// A database table whose rows are not copied into an archive; only its default data is.
    /// </summary>
    public interface IDbNotArchivedTable : IDbTable
    {
    }
}
