/*
 * Holds a channel type code and a stored engine definition state as public fields; ColorEngDefSet
 * reads each pair back into a live ColorEngDefChannel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors
{
    public class ColorEngDefChannelState
    {
        public ColorEngDefState ColorEngDef;
        public ColorAlysChannelTypeCode ChannelType;
        /// <summary>
        /// Leaves both fields at their defaults, so the caller must fill them before use.
        /// </summary>
        public ColorEngDefChannelState()
        {}
        public ColorEngDefChannelState(ColorAlysChannelTypeCode channelTypeCode, ColorEngDefState colorEngDefState)
        {
            ChannelType = channelTypeCode;
            ColorEngDef = colorEngDefState;
        }
    }
}
