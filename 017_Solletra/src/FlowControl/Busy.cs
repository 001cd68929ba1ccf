/*
 * Holds a plain settable IsBusy flag with no logic of its own.
 */
namespace Solletra.FlowControl
{
    public class Busy : IBusy, IReadOnlyBusy
    {
        public bool IsBusy { get; set; }
    }
}
