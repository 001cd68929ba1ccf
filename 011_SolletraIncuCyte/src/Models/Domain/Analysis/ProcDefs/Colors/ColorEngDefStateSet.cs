/*
 * Holds one ColorEngDefChannelState per color channel code in a dictionary: three top slots and
 * three bottom slots. The parameterless constructor seeds all six slots with empty states. Every
 * other constructor chains to it, then either assigns definitions from its arguments or rebuilds
 * slots from a ColorEngDefSet. Writes go through the indexer, which validates the slot against its
 * key and turns null into an empty slot. All returns only the slots that carry a definition.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors
{
    public class ColorEngDefStateSet : ColorAlysChannelTypeStateSet
    {
        private Dictionary<ColorAlysChannelTypeCode, ColorEngDefChannelState> _engDefs;

        private void todo()
        {
        }
        public ColorEngDefStateSet()
        {
            _engDefs = new Dictionary<ColorAlysChannelTypeCode, ColorEngDefChannelState>();

            // Seeding every slot lets the Color* setters dereference this[...] without a null
            // check; a code that was never written still reads back as null from the indexer.
            this[C1] = new ColorEngDefChannelState(C1, null);
            this[C2] = new ColorEngDefChannelState(C2, null);
            this[C3] = new ColorEngDefChannelState(C3, null);
            this[C1Bottom] = new ColorEngDefChannelState(C1Bottom, null);
            this[C2Bottom] = new ColorEngDefChannelState(C2Bottom, null);
            this[C3Bottom] = new ColorEngDefChannelState(C3Bottom, null);
        }

        public ColorEngDefStateSet(ColorEngDefState c1=null, ColorEngDefState c2=null, ColorEngDefState c3 = null,
            ColorEngDefState c1b=null, ColorEngDefState c2b=null, ColorEngDefState c3b=null)
            :this()
        {
            // A null argument leaves that slot's ColorEngDef null, so All skips the slot.
            this[C1].ColorEngDef = c1;
            this[C2].ColorEngDef = c2;
            this[C3].ColorEngDef = c3;
            this[C1Bottom].ColorEngDef = c1b;
            this[C2Bottom].ColorEngDef = c2b;
            this[C3Bottom].ColorEngDef = c3b;
        }

        public ColorEngDefStateSet(ColorEngDefSet colorEngDefs)
            : this()
        {
            if (colorEngDefs == null)
            {
                return;
            }

            // Slots missing from colorEngDefs.All keep their empty seeded state. Each present one
            // is replaced by a new slot, keyed by its channel code, that wraps a new
            // ColorEngDefState built from the source definition.
            foreach (ColorEngDefChannel engDef in colorEngDefs.All)
            {
                ColorAlysChannelTypeCode actc = engDef.ChannelType.CodeColor;
                this[actc] = new ColorEngDefChannelState(actc, new ColorEngDefState(colorEngDefs[engDef.ChannelType].ColorEngDef));
            }
        }

        public ColorEngDefState Color1 { get { return this[C1]?.ColorEngDef; } set { this[C1].ColorEngDef = value; } }
        public ColorEngDefState Color2 { get { return this[C2]?.ColorEngDef; } set { this[C2].ColorEngDef = value; } }
        public ColorEngDefState Color3 { get { return this[C3]?.ColorEngDef; } set { this[C3].ColorEngDef = value; } }
        public ColorEngDefState Color1Bottom { get { return this[C1Bottom]?.ColorEngDef; } set { this[C1Bottom].ColorEngDef = value; } }
        public ColorEngDefState Color2Bottom { get { return this[C2Bottom]?.ColorEngDef; } set { this[C2Bottom].ColorEngDef = value; } }
        public ColorEngDefState Color3Bottom { get { return this[C3Bottom]?.ColorEngDef; } set { this[C3Bottom].ColorEngDef = value; } }

        public ColorEngDefChannelState this[ColorAlysChannelTypeCode code] {
            get
            {
                return (_engDefs.ContainsKey(code) ? _engDefs[code] : null);
            }

            set
            {
                Validate(value?.ChannelType, code);

                // Null is stored as an empty slot for the code, so keys written here never map to
                // null.
                _engDefs[code] = value ?? new ColorEngDefChannelState(code, null);
            }
        }

        public IEnumerable<ColorEngDefChannelState> All
        {
            get
            {
                foreach (KeyValuePair<ColorAlysChannelTypeCode, ColorEngDefChannelState> entry in _engDefs)
                {
                    // Slots with no definition are skipped, so a freshly seeded set yields
                    // nothing.
                    if (entry.Value?.ColorEngDef != null)
                    {
                        yield return entry.Value;
                    }
                }
            }
        }
    }
}
