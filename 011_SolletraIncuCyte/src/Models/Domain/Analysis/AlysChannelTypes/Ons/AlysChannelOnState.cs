/*
 * Serializable forms of the channel on/off records. AlysChannelOnState keeps a channel code and
 * flag in public fields, with a private parameterless constructor for the serializer.
 * AlysChannelOnStateSet keys states by code, starts with an off entry for every code in
 * AlysChannelType.AllCodes, and can copy the flags of an AlysChannelOnSet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons
{
    public class AlysChannelOnState
    {
        #region Fields
        public bool On;
        public AlysChannelTypeCode ChannelType;
        #endregion

        #region Ctors
        // Only for serializer
        private AlysChannelOnState() {}

        public AlysChannelOnState(AlysChannelTypeCode code, bool on)
        {
            ChannelType = code;
            On = on;
        }

        public AlysChannelOnState(AlysChannelTypeCode code): this(code, false)
        {}

        /// <summary>
        /// Stores the channel type's Code, so turning it back into a channel type goes through
        /// ToAlysChannelType.
        /// </summary>
        public AlysChannelOnState(AlysChannelOn channel)
            : this(channel.ChannelType.Code, channel.On)
        {}
        #endregion
    }

    public class AlysChannelOnStateSet : AlysChannelTypeStateSet
    {
        #region Interface with same API as AlysChannelOnSet, but as state

        private Dictionary<AlysChannelTypeCode, AlysChannelOnState> _ons;

        #endregion

        #region Ctors

        /// <summary>
        /// Pre-filling every code means the indexer and named properties return a state, not null,
        /// for each known code until a null is assigned.
        /// </summary>
        public AlysChannelOnStateSet()
        {
            _ons = new Dictionary<AlysChannelTypeCode, AlysChannelOnState>();
            foreach (var code in AlysChannelType.AllCodes)
            {
                this[code] = new AlysChannelOnState(code); 
            }
        }

        public AlysChannelOnStateSet(AlysChannelOnSet set): this()
        {
            if (set == null)
            {
                return;
            }

            // Only the On flag of the existing entry changes. This relies on the default
            // constructor having created an entry for each code the source set yields. A null
            // source leaves every channel off.
            foreach (var c in set.All)
            {
                this[c.ChannelType.Code].On = c.On;
            }
        }
        #endregion

        #region Members

        #region Phase

        public AlysChannelOnState Phase
        {
            get { return this[Ph]; }
            set { this[Ph] = value; }
        }

        #endregion

        #region Colors

        public AlysChannelOnState Color1
        {
            get { return this[C1]; }
            set { this[C1] = value; }
        }

        public AlysChannelOnState Color2
        {
            get { return this[C2]; }

            set { this[C2] = value; }
        }

        public AlysChannelOnState Color3
        {
            get { return this[C3]; }
            set { this[C3] = value; }
        }

        #endregion

        #region Overlaps

        public AlysChannelOnState Overlap12
        {
            get { return this[Ov12]; }
            set { this[Ov12] = value; }
        }

        public AlysChannelOnState Overlap13
        {
            get { return this[Ov13]; }
            set { this[Ov13] = value; }
        }

        public AlysChannelOnState Overlap23
        {
            get { return this[Ov23]; }
            set { this[Ov23] = value; }
        }

        public AlysChannelOnState Overlap123
        {
            get { return this[Ov123]; }
            set { this[Ov123] = value; }
        }
        #endregion

        #region Accessors

        public AlysChannelOnState this[AlysChannelTypeCode code]
        {
            get
            {
                // An unknown code gives null instead of throwing.
                return _ons.ContainsKey(code) ? _ons[code] : null;
            }
            set
            {
                // A value whose ChannelType differs from the key throws IncuCyteException. A null
                // value passes the check and is stored as null.
                Validate(value?.ChannelType, code);
                _ons[code] = value;
            }
        }


        #endregion

        #region Enumerables
        public IEnumerable<AlysChannelOnState> All
        {
            // Returns the dictionary's live value collection, so later assignments show through,
            // and a stored null would appear in it.
            get { return _ons.Values; }
        }
        #endregion

        #endregion
    }
}
