/*
 * Pairs one color analysis channel type with its engine definition, both fixed at construction;
 * the definition may be null, which is how ColorEngDefSet marks an unused slot.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors
{
    public class ColorEngDefChannel
    {
        public ColorEngDefChannel(ColorAlysChannelType channelType, ColorEngDef colorEngDef)
        {
            ChannelType = channelType;
            ColorEngDef = colorEngDef;
        }
        public ColorAlysChannelType ChannelType { get; private set; }
        public ColorEngDef ColorEngDef { get; private set; }
    }
}
