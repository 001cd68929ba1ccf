/*
 * Event arguments for a demo session; the hiding Session property casts the base session back to
 * IncuCyteDemo.
 */
using Solletra.IncuCyte;

namespace Solletra.IncuCyte
{
    public class IcDemoEventArgs
        : IcSessionEventArgs
    {
        public IcDemoEventArgs(IncuCyteDemo aDemo)
            : base(aDemo)
        {
        }

        new public IncuCyteDemo Session
        {
            get { return (IncuCyteDemo)base.Session; }
        }
    }
}
