/*
 * Ways an analysis job launch can proceed; Unknown is the zero default.
 */
namespace Solletra.IncuCyte.Analysis
{
public enum LaunchAlysJobFlowType
    {
        Unknown = 0,
        CreateNew,
        UseExisting,
        CopyExisting
    }
}
