/*
 * Holds a plain settable IsMuted flag with no logic of its own.
 */
namespace Solletra.FlowControl
{
    public class Muteable : IMuteable, IReadOnlyMuteable
    {
        public bool IsMuted { get; set; }
    }
}
