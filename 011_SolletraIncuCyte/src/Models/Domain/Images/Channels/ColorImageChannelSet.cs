/*
 * Holds up to three colour channels, one array slot per colour code, and answers which are present
 * and which report being collected. Reads and writes go through the indexer, which maps a
 * ColorChannelType to its integer code. All skips empty slots and Collected filters All further,
 * so the Collected-based properties only ever see non-null channels.
 */
using Solletra.IncuCyte.Collections.Images.ChannelTypes;
using Solletra.IncuCyte.Collections.Images.ChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
    public abstract class ColorImageChannelSet : ChannelTypeSet, IColorImageChannelSet
    {
        protected ColorImageChannelSet(IColorImageChannel c1, IColorImageChannel c2, IColorImageChannel c3)
            : base()
        {
            // One slot per name in ColorChannelTypeCode; the indexer uses each code's integer
            // value as the position, so those values must stay below the name count.
            _colors = new IColorImageChannel[System.Enum.GetNames(typeof(ColorChannelTypeCode)).Length];
            this.Color1 = c1;
            this.Color2 = c2;
            this.Color3 = c3;
        }
        #region IColorImageChannelSet

        public IColorImageChannel Color1 { get { return this[C1]; } protected set { this[C1] = value; } }
        public bool Color1Collected { get { return IsChannelCollected(C1); } }
        public IColorImageChannel Color2 { get { return this[C2]; } protected set { this[C2] = value; } }
        public bool Color2Collected { get { return IsChannelCollected(C2); } }
        public IColorImageChannel Color3 { get { return this[C3]; } protected set { this[C3] = value; } }
        public bool Color3Collected { get { return IsChannelCollected(C3); } }
        /// <summary>
        /// True when at least two non-null channels report collected; Collected is enumerated again
        /// on every read.
        /// </summary>
        public bool Collects2Colors { get { return Collected.Count() >= 2; } }
        #endregion //IColorImageChannelSet
        #region plumbings
        /// <summary>
        /// An empty slot yields false rather than throwing, through the null-conditional and
        /// null-coalescing pair.
        /// </summary>
        public bool IsChannelCollected(ColorChannelType val) { return this[val]?.GetCollected() ?? false; }
        private IColorImageChannel[] _colors;

        public IColorImageChannel this[ColorChannelType val]
        {
            get { return this._colors[val.CodeColor.ToValue()]; }
            // Validate runs before the store, so if it throws, the slot keeps its previous
            // channel; a null value reaches Validate with a null channel type.
            protected set { Validate(value?.ChannelType, val); this._colors[val.CodeColor.ToValue()] = value; }
        }
        public IEnumerable<IColorImageChannel> All
        {

            get
            {
                foreach (IColorImageChannel chnl in this._colors)
                    if (chnl != null)
                        yield return chnl;
            }

        }
        public IEnumerable<IColorImageChannel> Collected { get { return All.Where(c => c.GetCollected()); } }
        #endregion //plumbings
    }
}
