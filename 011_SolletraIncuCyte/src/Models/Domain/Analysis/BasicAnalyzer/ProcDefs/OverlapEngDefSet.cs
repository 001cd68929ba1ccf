/*
 * Keeps the overlap engine definitions for the 12, 13, 23 and 123 overlap channels, keyed by
 * channel type. The parameterless constructor fills all four slots, and the other two constructors
 * chain to it and then replace slots, from saved state or from the analyzed overlaps of a channel
 * on-set. A slot can hold a channel whose definition is null, and All skips those entries, so it
 * lists only configured overlaps.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using System.Collections.Generic;
    using System.Linq;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
    using Solletra.IncuCyte.Models.Devices.Optics;

    public class OverlapEngDefSet : AlysChannelTypeSet
    {
        /// <summary>
        /// Each write goes through the private indexer setter, which validates the key against the
        /// value's channel type.
        /// </summary>
        private Dictionary<ColorAlysChannelType, OverlapEngDefChannel> _engDefs;

        public OverlapEngDefSet(
            OverlapEngDef o12 = null,
            OverlapEngDef o13 = null,
            OverlapEngDef o23 = null,
            OverlapEngDef o123 = null)
        {
            this._engDefs = new Dictionary<ColorAlysChannelType, OverlapEngDefChannel>();

            this[Ov12] = new OverlapEngDefChannel(Ov12, o12);
            this[Ov13] = new OverlapEngDefChannel(Ov13, o13);
            this[Ov23] = new OverlapEngDefChannel(Ov23, o23);
            this[Ov123] = new OverlapEngDefChannel(Ov123, o123);
        }

        /// <summary>
        /// A null state leaves the four slots holding null definitions, so All yields nothing.
        /// </summary>
        public OverlapEngDefSet(OverlapEngDefStateSet aState, bool readOnly)
            : this()
        {
            if (aState == null)
            {
                return;
            }

            foreach (var state in aState.All)
            {
                OverlapChannelType ct = state.ChannelType.ToOverlapChannelType();
                // Saved channels replace the defaults by type, so overlaps missing from the state
                // keep a null definition.
                this[ct] = new OverlapEngDefChannel(ct, OverlapEngDef.Create(state.OverlapEngDef, readOnly));
            }
        }

        public OverlapEngDefSet(AlysChannelOnSet chanSet, CubeColorSet cubeColorSet)
            : this()
        {
            if (chanSet == null)
            {
                return;
            }

            // Only overlaps that are on get a fresh definition; the others keep null.
            foreach (var alysChannelOn in chanSet.AnalyzedOverlaps)
            {
                var ct = alysChannelOn.ChannelType.Code.ToOverlapChannelType();

                // Asserts that the cube colors have a source image channel for this overlap before
                // creating its definition.
                SnAssert.NotNull(cubeColorSet[ct.GetSourceImageChannelType(null)]);
                this[ct] = new OverlapEngDefChannel(ct, new OverlapEngDef());
            }
        }

        public OverlapEngDef Overlap12 => this[Ov12]?.OverlapEngDef;

        public OverlapEngDef Overlap13 => this[Ov13]?.OverlapEngDef;

        public OverlapEngDef Overlap23 => this[Ov23]?.OverlapEngDef;

        public OverlapEngDef Overlap123 => this[Ov123]?.OverlapEngDef;

        /// <summary>
        /// Returns null for a channel type not in the dictionary instead of throwing.
        /// </summary>
        public OverlapEngDefChannel this[ColorAlysChannelType channelType]
        {
            get
            {
                if (this._engDefs.ContainsKey(channelType))
                {
                    return this._engDefs[channelType];
                }

                return null;
            }

            private set
            {
                Validate(value?.ChannelType, channelType);
                this._engDefs[channelType] = value;
            }
        }

        /// <summary>
        /// Skips slots whose channel or definition is null, so this sequence holds only overlaps
        /// that have a definition.
        /// </summary>
        public IEnumerable<OverlapEngDefChannel> All
        {
            get
            {
                foreach (var channel in this._engDefs)
                {
                    if (channel.Value?.OverlapEngDef != null)
                    {
                        yield return channel.Value;
                    }
                }
            }
        }

        public IEnumerable<OverlapEngDefChannel> AllOverlap
        {
            get { return this.All.Where(x => x.ChannelType != null); }
        }
    }
}
