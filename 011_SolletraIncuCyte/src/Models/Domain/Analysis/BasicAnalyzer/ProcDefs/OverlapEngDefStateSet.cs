namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
    using System.Collections.Generic;

    /// <summary>
    /// StateClass corresponding to <see cref="OverlapEngDefSet"/>.
    /// </summary>
    public class OverlapEngDefStateSet : OverlapChannelTypeStateSet
    {
        /// <summary>
        /// Keyed by overlap code; the parameterless constructor fills all four codes, so the
        /// indexer returns null only for codes outside that set.
        /// </summary>
        private Dictionary<OverlapChannelTypeCode, OverlapEngDefChannelState> _engDefs;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OverlapEngDefStateSet()
        {
            // Must exist before the indexer setter below runs, since each assignment writes into
            // this dictionary.
            _engDefs = new Dictionary<OverlapChannelTypeCode, OverlapEngDefChannelState>();
            // Seeding every overlap code with a placeholder lets the Overlap properties and the
            // other constructors dereference this[code] without a null check.
            this[Ov12] = new OverlapEngDefChannelState(Ov12, null);
            this[Ov13] = new OverlapEngDefChannelState(Ov13, null);
            this[Ov23] = new OverlapEngDefChannelState(Ov23, null);
            this[Ov123] = new OverlapEngDefChannelState(Ov123, null);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public OverlapEngDefStateSet(
            OverlapEngDefState ol12 = null,
            OverlapEngDefState ol13 = null,
            OverlapEngDefState ol23 = null,
            OverlapEngDefState ol123 = null)
            : this()
        {
            // Each argument may be null; the placeholder state from this() is kept and only its
            // OverlapEngDef is replaced.
            this[Ov12].OverlapEngDef = ol12;
            this[Ov13].OverlapEngDef = ol13;
            this[Ov23].OverlapEngDef = ol23;
            this[Ov123].OverlapEngDef = ol123;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public OverlapEngDefStateSet(OverlapEngDefSet overlapEngDefs)
            : this()
        {
            // A null set leaves the four placeholders from this() in place, so every overlap reads
            // back as a null OverlapEngDef.
            if (overlapEngDefs == null)
            {
                // All colors are assumed to contain a null OverlapEngDef
                return;
            }

            // Only overlaps present in the source set are replaced; any other code keeps its
            // placeholder with a null OverlapEngDef.
            foreach (OverlapEngDefChannel oedc in overlapEngDefs.All)
            {
                OverlapChannelTypeCode code = oedc.ChannelType.CodeOverlap;
                // The source definition is wrapped in a new OverlapEngDefState rather than stored
                // directly.
                this[code] = new OverlapEngDefChannelState(code, new OverlapEngDefState(overlapEngDefs[oedc.ChannelType].OverlapEngDef));
            }
        }

        /// <summary>
        /// Gets and sets the 1-2 overlap OverlapProcDef, which might be null.
        /// </summary>
        public OverlapEngDefState Overlap12
        {
            get { return this[Ov12]?.OverlapEngDef; }
            set { this[Ov12].OverlapEngDef = value; }
        }

        /// <summary>
        /// Gets and sets the 1-3 overlap OverlapProcDef, which might be null.
        /// </summary>
        public OverlapEngDefState Overlap13
        {
            get { return this[Ov13]?.OverlapEngDef; }
            set { this[Ov13].OverlapEngDef = value; }
        }

        /// <summary>
        /// Gets and sets the 2-3 overlap OverlapProcDef, which might be null.
        /// </summary>
        public OverlapEngDefState Overlap23
        {
            get { return this[Ov23]?.OverlapEngDef; }
            set { this[Ov23].OverlapEngDef = value; }
        }

        /// <summary>
        /// Gets and sets the 1-2-3 overlap OverlapProcDef, which might be null.
        /// </summary>
        public OverlapEngDefState Overlap123
        {
            get { return this[Ov123]?.OverlapEngDef; }
            set { this[Ov123].OverlapEngDef = value; }
        }

        /// <summary>
        /// Gets the <see cref="OverlapEngDefChannelState"/> that might be associated with the specified <see cref="OverlapChannelTypeCode"/>.
        /// Returns null if there's no corresponding <see cref="OverlapEngDefChannelState"/> in this set.
        /// </summary>
        public OverlapEngDefChannelState this[OverlapChannelTypeCode code]
        {
            get
            {
                return _engDefs.ContainsKey(code) ? _engDefs[code] : null;
            }

            set
            {
                // Validation runs before the store, so a mismatched channel type never reaches the
                // dictionary.
                Validate(value?.ChannelType, code);
                // Assigning null stores an empty placeholder instead, so a code once set never
                // reads back as null.
                _engDefs[code] = value ?? new OverlapEngDefChannelState(code, null);
            }
        }

        /// <summary>
        /// Gets all non-null <see cref="OverlapEngDefChannelState"/>.
        /// </summary>
        public IEnumerable<OverlapEngDefChannelState> All
        {
            get
            {
                foreach (KeyValuePair<OverlapChannelTypeCode, OverlapEngDefChannelState> entry in _engDefs)
                {
                    // Placeholders with a null OverlapEngDef are skipped, so an all-placeholder
                    // set yields an empty sequence.
                    if (entry.Value?.OverlapEngDef != null)
                    {
                        yield return entry.Value;
                    }
                }
            }
        }
    }
}
