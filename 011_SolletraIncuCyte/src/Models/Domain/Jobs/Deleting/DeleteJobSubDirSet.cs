/*
 * A job-specific directory set that adds no members to DeleteDirSet.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Deleting
{
    public class DeleteJobSubDirSet : Solletra.IO.Deleting.DeleteDirSet
    {
    }
}
