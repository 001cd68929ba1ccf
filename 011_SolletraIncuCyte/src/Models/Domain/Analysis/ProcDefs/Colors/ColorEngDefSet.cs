/*
 * Keeps color engine definitions keyed by channel type, with one slot each for C1, C2, C3 and the
 * bottom variants C1B, C2B and C3B from the base set. Every constructor first fills all six slots
 * with channels that hold null definitions. The state-based or channel-based constructor then
 * overwrites only the slots it has data for. Readers use the Color accessors, the indexer, or All,
 * which yields only the slots that have a definition.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors
{
    public class ColorEngDefSet : AlysChannelTypeSet
    {
        private void todo()
        {
        }
        /// <summary>
        /// Each slot gets a channel even when its argument is null, so for these six types the
        /// indexer returns a channel whose ColorEngDef is null rather than returning null itself.
        /// </summary>
        public ColorEngDefSet(ColorEngDef c1 = null, ColorEngDef c2 = null, ColorEngDef c3 = null, ColorEngDef c1b = null, ColorEngDef c2b = null, ColorEngDef c3b = null)
        {
            _engDefs = new Dictionary<ColorAlysChannelType, ColorEngDefChannel>();
            this[C1] = new ColorEngDefChannel(C1, c1);
            this[C2] = new ColorEngDefChannel(C2, c2);
            this[C3] = new ColorEngDefChannel(C3, c3);
            this[C1B] = new ColorEngDefChannel(C1B, c1b);
            this[C2B] = new ColorEngDefChannel(C2B, c2b);
            this[C3B] = new ColorEngDefChannel(C3B, c3b);
        }

        /// <summary>
        /// Chaining to the all-null constructor makes sure every slot exists before any stored
        /// state is applied; a null state leaves the set with no definitions.
        /// </summary>
        public ColorEngDefSet(ColorEngDefStateSet aState, bool readOnly, ColorSegmentationTypeCode defaultSegType, int? defaultBackgroundRadius, ColorRefinementTypeCode defaultRefType) :
            this(null, null, null, null, null, null)
        {
            if (aState == null)
                return;
            foreach (ColorEngDefChannelState eds in aState.All)
            {
                ColorAlysChannelType engType = eds.ChannelType.ToColorAlysChannelType();
                // Each stored code is converted to a channel type, and the definition is rebuilt
                // with the given read-only flag and defaults; a later entry for the same type
                // replaces an earlier one.
                this[engType] = new ColorEngDefChannel(engType, ColorEngDef.Create(eds.ColorEngDef, readOnly, defaultSegType, defaultBackgroundRadius, defaultRefType, null));
            }
        }

        public ColorEngDefSet(AlysChannelOnSet chanSet, CubeColorSet cubeColorSet, ColorSegmentationTypeCode defaultSegType, int? defaultBackgroundRadius, ColorRefinementTypeCode defaultRefType) :
            this(null, null, null, null, null, null)
        {
            if (chanSet == null)
                return;
            // Only analyzed core colors get a fresh default definition; the assertion requires the
            // cube to have a source image channel for each one before its slot is filled.
            foreach (AlysChannelOn on in chanSet.AnalyzedCoreColors)
            {
                ColorAlysChannelType channelType = on.ChannelType.Code.ToColorAlysChannelType();

                SnAssert.NotNull(cubeColorSet[channelType.GetSourceImageChannelType()]);
                this[channelType] = new ColorEngDefChannel(channelType,
                                                           new ColorEngDef(defaultSegType, defaultBackgroundRadius, defaultRefType, null));
            }
        }

        /// <summary>
        /// The null checks cover channel types missing from the dictionary; the six constructed
        /// slots always hold a channel, so these return the stored definition, which may itself be
        /// null.
        /// </summary>
        public ColorEngDef Color1 { get { return this[C1] == null ? null : this[C1].ColorEngDef; } }
        public ColorEngDef Color2 { get { return this[C2] == null ? null : this[C2].ColorEngDef; }  }
        public ColorEngDef Color3 { get { return this[C3] == null ? null : this[C3].ColorEngDef; } }
        public ColorEngDef Color1Bottom { get { return this[C1B] == null ? null : this[C1B].ColorEngDef; } }
        public ColorEngDef Color2Bottom { get { return this[C2B] == null ? null : this[C2B].ColorEngDef; } }
        public ColorEngDef Color3Bottom { get { return this[C3B] == null ? null : this[C3B].ColorEngDef; } }
        private Dictionary<ColorAlysChannelType, ColorEngDefChannel> _engDefs;
        public ColorEngDefChannel this[ColorAlysChannelType channelType]
        {
            get
            {
                if (_engDefs.ContainsKey(channelType))
                {
                    return _engDefs[channelType];
                }
                return null;
            }
            // Private, so slots change only inside the constructors; Validate receives the
            // channel's own type (null for a null value) and the key.
            private set 
            {
                Validate(value?.ChannelType, channelType);
                _engDefs[channelType] = value;
            }
        }

        public IEnumerable<ColorEngDefChannel> All
        {
            get
            {
                foreach (KeyValuePair<ColorAlysChannelType, ColorEngDefChannel> pair in _engDefs)
                {
                    // Skips slots whose definition is null, so a set built from no data yields
                    // nothing; the order follows dictionary enumeration.
                    if (pair.Value !=null && pair.Value.ColorEngDef != null)
                        yield return pair.Value;
                }
            }
        }
    }
}
