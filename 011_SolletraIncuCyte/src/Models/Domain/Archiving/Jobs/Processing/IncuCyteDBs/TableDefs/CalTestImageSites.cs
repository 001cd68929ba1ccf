/*
 * Declares the CalTestImageSites table; it adds no members to its not-archived base.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class CalTestImageSites : IncuCyteDbNotArchivedTable
    {
    }
}
