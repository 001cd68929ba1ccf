/*
 * Gives the job processor's ID, which is nullable and may be absent.
 */
namespace Solletra.IncuCyte.Models.Domain.JobCommons
{
    public interface IGetJobProcessorID
    {
        int? JobProcessorID { get; }
    }
}
