/*
 * Mutable per-channel record of a color 1 and color 2 load: whether each load was attempted, the
 * payload it produced and any exception it raised.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class Color1And2PayloadEx
    {
        public Boolean AttemptedC1Load;
        public ScanVesselImagePayload C1Payload;
        public Exception C1LoadEx;
        public Boolean AttemptedC2Load;
        public ScanVesselImagePayload C2Payload;
        public Exception C2LoadEx;
    }
}
