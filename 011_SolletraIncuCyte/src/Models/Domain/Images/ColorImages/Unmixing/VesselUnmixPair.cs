/*
 * Models one unmixing pair: the ratio of a contributor channel's signal taken out of a recipient
 * channel, with a percent view over that stored ratio. Static helpers pack the ratios for one
 * recipient into an ordered float array, look up a single ratio, or, through VesselUnmixPairState,
 * build a zero-ratio pair for each ordered pair of colors in a cube color set.
 */
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing
{
    public class VesselUnmixPair
    {
        /// <summary>
        /// Returns one slot for each other non-null channel in set, filled with the ratios of pairs
        /// whose recipient is myColorPosition, in order of contributor code; slots with no pair
        /// stay 0. Example: three non-null channels give two slots, and pairs from contributors A
        /// and B into the recipient fill slots 0 and 1, A first if its code sorts lower. If
        /// myColorPosition is not in set, nothing matches; a set with no non-null channels asks for
        /// an array of length -1, which throws OverflowException.
        /// </summary>
        public static IEnumerable<float> CreatePairs(
            IEnumerable<VesselUnmixPair> pairs
            , ColorChannelType myColorPosition            
            , IEnumerable<ColorChannelType> set           
            )
        {
            var rv = new float[set.Where(s => s != null).Count() - 1];

            var found = pairs
                .Where(u => u.Recipient.Code == myColorPosition.Code
                    && set.Contains(myColorPosition)
                    && set.Contains(u.Contributor))                
                .OrderBy(x => x.Contributor.Code)
                .ToArray(); 

            for (int i = 0; i < found.Count(); i++)
            {
                var cur = found.ElementAt(i);
                rv[i] = cur.ValueRatio;
            }
            return rv;
        }

        /// <summary>
        /// The ratio of the contributor's signal taken out of the recipient; 0 (no unmixing) when no
        /// pair names the two channels.
        /// </summary>
        public static float RatioOf(IEnumerable<VesselUnmixPair> pairs, ImageChannelTypeCode recipient, ImageChannelTypeCode contributor)
        {
            // A null sequence counts as empty, and if pairs repeat, the first match wins.
            var pair = (pairs ?? Enumerable.Empty<VesselUnmixPair>())
                .FirstOrDefault(u => u.Recipient.Code == recipient && u.Contributor.Code == contributor);
            return pair != null ? pair.ValueRatio : 0;
        }

        /// <summary>
        /// Deferred: nothing is built until the result is enumerated, and each enumeration rebuilds
        /// the pairs, all with ratio 0.
        /// </summary>
        public static IEnumerable<VesselUnmixPair> CreatePairs(CubeColorSet set)
        {
            var pairStates = VesselUnmixPairState.CreatePairs(set.ToCubeColorStateSet(), set.Cube);
            foreach (var pairState in pairStates)
            {
                yield return new VesselUnmixPair(pairState);
            }
        }

        /// <summary>
        /// Leaves Recipient and Contributor null; their setters are private, so only the other
        /// constructors fill them.
        /// </summary>
        public VesselUnmixPair()
        {
        }

        public VesselUnmixPair(ColorChannelType recipient, ColorChannelType contributor, float ratio)
        {
            Recipient = recipient;
            Contributor = contributor;
            ValueRatio = ratio;
        }

        public VesselUnmixPair(VesselUnmixPairState state)
            : this(state.Recipient.ToColorChannelType(), state.Contributor.ToColorChannelType(), state.ValueRatio)
        {
        }

        public ColorChannelType Recipient { get; private set; }

        public ColorChannelType Contributor { get; private set; }

        /// <summary>
        /// A percent view of ValueRatio: setting 25 stores 0.25, and reading it back gives 25.
        /// </summary>
        public float ValuePercent
        {
            get { return ValueRatio * 100; }
            set { ValueRatio = value / 100; }
        }

        public float ValueRatio { get; set; }

        public override string ToString()
        {
            return String.Format("{0}->{1} ratio={2}", Contributor, Recipient, ValueRatio);
        }

        public VesselUnmixPairState ToVesselUnmixPairState()
        {
            return new VesselUnmixPairState(this);
        }

    }
}
