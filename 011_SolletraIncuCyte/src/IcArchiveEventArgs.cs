/*
 * Event arguments for an archive session; the hiding Session property casts the base session back
 * to IncuCyteArchive.
 */
using Solletra.IncuCyte;

namespace Solletra.IncuCyte
{
    public class IcArchiveEventArgs
        : IcSessionEventArgs
    {
        public IcArchiveEventArgs(IncuCyteArchive aArchive)
            : base(aArchive)
        {
        }

        new public IncuCyteArchive Session
        {
            get { return (IncuCyteArchive)base.Session; }
        }
    }
}
