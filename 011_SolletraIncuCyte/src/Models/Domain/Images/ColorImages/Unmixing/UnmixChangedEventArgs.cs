/*
 * Event data that carries a scan vessel's colour-unmix pairs, read from ScanVessel.ColorUnmixes at
 * construction; the vessel is dereferenced, so it must not be null.
 */
using System;
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class UnmixChangedEventArgs : EventArgs
    {
        public UnmixChangedEventArgs(ScanVessel v)
        {
            ColorUnmixes = v.ColorUnmixes;
        }

        public IEnumerable<VesselUnmixPair> ColorUnmixes { get; private set; }
    }
}
