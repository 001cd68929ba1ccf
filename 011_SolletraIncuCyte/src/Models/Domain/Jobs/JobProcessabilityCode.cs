/*
 * Outcomes for whether a job can be processed. Process is 0, so it is the default value.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public enum JobProcessabilityCode
    {
        Process = 0,
        Block = 1,
        Delay = 2,
        BlockedControllerUpdatingRestarting = 3
    }
}
