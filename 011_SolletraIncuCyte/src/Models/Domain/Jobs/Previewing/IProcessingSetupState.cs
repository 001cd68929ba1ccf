/*
 * Internal holder of a settable session identifier for processing setup.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    internal interface IProcessingSetupState
    {
        string SessionIdentifier { get; set; }
    }
}
