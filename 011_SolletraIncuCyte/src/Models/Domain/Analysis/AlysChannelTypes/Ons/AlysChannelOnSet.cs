using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons
{
    /// <summary>
    /// This is basically a record of which AlysChannelTypes are on, wrapped
    /// in a simple interface.  The underlying representation is more complex
    /// than it would be ideally since the values are stored into a dictionary
    /// keyed by AlysChannelType.  The amount of verbiage is in order to make
    /// instances readily accessible by their respective classes' TypeCodes,
    /// which is the preferred way of doing things with AlysChannelType instances.
    /// </summary>
    public class AlysChannelOnSet : AlysChannelTypeSet
    {
        #region Private members

        /// <summary>
        /// Keyed by type instance, so lookups rely on AlysChannelType equality matching the
        /// instances the accessors return.
        /// </summary>
        private Dictionary<AlysChannelType, AlysChannelOn> _ons;

        #endregion

        #region Ctors

        /// <summary>
        /// Null arguments count as off, which lets callers pass a nullable phase state straight
        /// through.
        /// </summary>
        public AlysChannelOnSet(bool? ph = false, bool? c1 = false,
            bool? c2 = false, bool? c3 = false, bool? c1b = false,
            bool? c2b = false, bool? c3b = false, bool? ol12 = false,
            bool? ol13 = false, bool? ol23 = false, bool? ol123 = false)
        {
            _ons = new Dictionary<AlysChannelType, AlysChannelOn>();

            this[Ph] = new AlysChannelOn(Ph, ph ?? false);
            // Brightfield has no argument of its own and always follows the phase flag.
            this[Bf] = new AlysChannelOn(Bf, ph ?? false);
            this[C1] = new AlysChannelOn(C1, c1 ?? false);
            this[C2] = new AlysChannelOn(C2, c2 ?? false);
            this[C3] = new AlysChannelOn(C3, c3 ?? false);
            this[C1B] = new AlysChannelOn(C1B, c1b ?? false);
            this[C2B] = new AlysChannelOn(C2B, c2b ?? false);
            this[C3B] = new AlysChannelOn(C3B, c3b ?? false);
            this[Ov12] = new AlysChannelOn(Ov12, ol12 ?? false);
            this[Ov13] = new AlysChannelOn(Ov13, ol13 ?? false);
            this[Ov23] = new AlysChannelOn(Ov23, ol23 ?? false);
            this[Ov123] = new AlysChannelOn(Ov123, ol123 ?? false);
        }

        /// <summary>
        /// Starts with only phase and brightfield set from phaseOn, then switches on every colour
        /// in the definitions; colours not listed stay off.
        /// </summary>
        public AlysChannelOnSet(bool phaseOn, ColorEngDefStateSet colorEngDefs,
            OverlapEngDefStateSet overlapEngDefs = null) : this(phaseOn)
        {

            // With no colour definitions the overlap definitions are ignored too, even when given.
            if (colorEngDefs == null)
            {
                return;
            }

            foreach (var cpState in colorEngDefs.All)
            {
                var type = cpState.ChannelType.ToColorAlysChannelType();
                // Overwrites the default entry for that colour; a type outside the defaults adds a
                // new key.
                this[type] = new AlysChannelOn(type, true);
            }

            if (overlapEngDefs != null)
            {
                foreach (var overState in overlapEngDefs.All)
                {
                    // Overlap codes map to a colour type here, so overlap entries land under
                    // colour keys rather than the Ov accessors.
                    var type = overState.ChannelType
                        .ToColorAlysChannelTypeCode().ToColorAlysChannelType();
                    this[type] = new AlysChannelOn(type, true);
                }
            }
        }

        // For deserialization of PDEFs created before alys issues were resolved
        // and worked around.  The file being deserialized should
        // then never see the writing.  Unfortunately, this means that files are
        // getting loaded with this ctor before the workaround code can see the
        // stateset, so everything backs up on this setter and then has to be
        // replaced so that the instance is fixed by the time the workarounds are
        // applied.
        public AlysChannelOnSet(AlysChannelOnStateSet alysChans): this()
        {
            // A null state set leaves every default entry off.
            if (alysChans == null)
            {
                return;
            }

            foreach (var c in alysChans.All)
            {
                var type = c.ChannelType.ToAlysChannelType();
                // Entries come across one by one, so codes absent from the state keep their
                // default off value.
                this[type] = new AlysChannelOn(type, c.On);
            }
        }

        /// <summary>
        /// Phase comes from the image channels when present; a missing set or phase gives off via
        /// the nullable constructor.
        /// </summary>
        public AlysChannelOnSet(ImageChannelOnSet chans,
            List<OverlapChannelType> overlaps = null) : this(chans?.Phase?.On)
        {
            if (chans != null)
            {
                foreach (var c in CoreColorAlysChannelType.AllCoreColors)
                {
                    var colorType = c.GetSourceImageChannelType();
                    // The indexer on Colors throws if the image set lacks a source channel for any
                    // core colour.
                    this[c] = new AlysChannelOn(c, chans.Colors[colorType].On);
                }
            }

            if (overlaps != null)
            {
                foreach (var o in overlaps)
                {
                    // Listed overlaps are only ever switched on; overlaps not listed keep their
                    // constructor default.
                    this[o] = new AlysChannelOn(o, true);
                }
            }
        }
        #endregion

        #region Phase

        public AlysChannelOn Phase
        {
            get { return this[Ph]; }
        }
        public AlysChannelOn BrightField
        {
            get { return this[Bf]; }
        }
        #endregion

        #region Colors

        public AlysChannelOn Color1
        {
            get { return this[C1]; }
        }

        public AlysChannelOn Color2
        {
            get { return this[C2]; }
        }

        public AlysChannelOn Color3
        {
            get { return this[C3]; }
        }

        #endregion

        #region Overlaps
        public AlysChannelOn Overlap12
        {
            get { return this[Ov12]; }
        }

        public AlysChannelOn Overlap13
        {
            get { return this[Ov13]; }
        }

        public AlysChannelOn Overlap23
        {
            get { return this[Ov23]; }
        }

        public AlysChannelOn Overlap123
        {
            get { return this[Ov123]; }
        }
        #endregion

        #region Accessors

        /// <summary>
        /// Reading an unknown type gives null rather than throwing.
        /// </summary>
        public AlysChannelOn this[AlysChannelType val]
        {
            get { return _ons.ContainsKey(val) ? _ons[val] : null; }
            private set
            {
                // The stored value must carry the same type as its key, so entries can't be filed
                // under the wrong channel.
                Validate(value?.ChannelType, val);
                // Storing null puts an off entry in its place, so the dictionary never holds a
                // null value.
                _ons[val] = value ?? new AlysChannelOn(val);
            }
        }
        #endregion

        #region Enumerables
        /// <summary>
        /// Order follows the dictionary, so callers should not rely on channel order.
        /// </summary>
        public IEnumerable<AlysChannelOn> All
        {
            get
            {
                foreach (var pair in _ons)
                {
                    if (pair.Value != null) yield return pair.Value;
                }
            }
        }

        public IEnumerable<AlysChannelOn> Analyzed
        {
            get { return All.Where(o => o != null && o.On); }
        }

        public IEnumerable<AlysChannelOn> AnalyzedColors
        {
            get
            {
                return
                    All.Where(o => o != null && o.ChannelType is ColorAlysChannelType && o.On);
            }
        }

        public IEnumerable<AlysChannelOn> AnalyzedCoreColors
        {
            get
            {
                return
                    All.Where(
                        o => o != null && o.ChannelType is CoreColorAlysChannelType && o.On);
            }
        }

        public IEnumerable<AlysChannelOn> AnalyzedOverlaps
        {
            get
            {
                return
                    All.Where(o => o != null && o.ChannelType is OverlapChannelType && o.On);
            }
        }
        #endregion
    }
}
