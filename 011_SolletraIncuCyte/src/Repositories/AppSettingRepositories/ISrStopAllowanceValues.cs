/*
 * Short and long SR stop allowance values, in milliseconds.
 */
namespace Solletra.IncuCyte.Repositories.AppSettingRepositories
{
    public interface ISrStopAllowanceValues
    {
        int SrShortStopAllowance_ms { get; }
        int SrLongStopAllowance_ms { get; }
    }
}
