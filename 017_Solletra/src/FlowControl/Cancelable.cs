/*
 * Holds a plain settable IsCanceled flag with no logic of its own.
 */
namespace Solletra.FlowControl
{
    public class Cancelable : ICancelable
    {
        public bool IsCanceled { get; set; }
    }
}
