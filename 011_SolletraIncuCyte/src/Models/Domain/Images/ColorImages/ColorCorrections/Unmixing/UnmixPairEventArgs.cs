/*
 * Event arguments that carry an UnmixPair to handlers.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing
{
    public class UnmixPairEventArgs : EventArgs
    {
        public UnmixPairEventArgs( UnmixPair aValue )
        {
            Value = aValue; }
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing.UnmixPair Value { get; private set; }
    }
}
