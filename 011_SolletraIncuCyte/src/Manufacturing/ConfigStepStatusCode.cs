/*
 * Status of one configuration step. Unstarted is 0, so a default or zeroed value reads as
 * Unstarted.
 */
namespace Solletra.IncuCyte.Manufacturing
{
    public enum ConfigStepStatusCode
    {
        Unstarted = 0,
        Succeeded = 1,
        Failed = 2,
        Skipped = 3
    }
}
