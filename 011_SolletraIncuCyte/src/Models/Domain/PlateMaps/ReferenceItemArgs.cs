/*
 * Event arguments carrying one ReferenceItem, fixed when the arguments are created.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class ReferenceItemArgs : EventArgs
    {
        public ReferenceItemArgs(ReferenceItem item)
        {
            Item = item;
        }

        public ReferenceItem Item { get; private set; }
    }
}
