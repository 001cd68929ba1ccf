/*
 * Read-only ID and name of a job version.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobVersion
    {
        int ID { get; }
        string Name { get; }
    }
}
