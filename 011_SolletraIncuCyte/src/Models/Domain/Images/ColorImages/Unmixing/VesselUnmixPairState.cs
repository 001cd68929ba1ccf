/*
 * Holds an unmix pair as plain channel codes and a ratio, the form the loading context keeps and
 * passes to its unmix engine. CreatePairs builds every ordered pair of distinct colors in a cube
 * color set with ratio 0, and fixes their order when there are three colors.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing
{
    public class VesselUnmixPairState
    {
        /// <summary>
        /// These fields hold codes rather than channel types; VesselUnmixPair turns them back with
        /// ToColorChannelType.
        /// </summary>
        public ColorChannelTypeCode Recipient;
        public ColorChannelTypeCode Contributor;
        public float ValueRatio;

        public VesselUnmixPairState()
        {
        }

        public VesselUnmixPairState(VesselUnmixPair pair)
            : this(pair.Recipient.CodeColor, pair.Contributor.CodeColor, pair.ValueRatio)
        {
        }

        public VesselUnmixPairState(ColorChannelTypeCode recipient, ColorChannelTypeCode contributor, float ratio)
        {
            Recipient = recipient;
            Contributor = contributor;
            ValueRatio = ratio;
        }

        /// <summary>
        /// n colors give n*(n-1) pairs, so two colors give 2 pairs and three give 6. With fewer
        /// than three colors the pairs keep loop order, recipient outer and contributor inner. The
        /// body is an iterator, so the throw for more than three colors happens on first
        /// enumeration, not at the call.
        /// </summary>
        public static IEnumerable<VesselUnmixPairState> CreatePairs(CubeColorStateSet set, Cube cube)
        {
            List<VesselUnmixPair> tuples = new List<VesselUnmixPair>();

            //get all the tuples
            for (int oRI = 0; oRI < set.All.Count(); oRI++)
            {
                for (int iEC = 0; iEC < set.All.Count(); iEC++)
                {
                    if (oRI == iEC) continue;
                    tuples.Add(new VesselUnmixPair(set.All.ElementAt(oRI).ToCubeColor(cube).ChannelType, set.All.ElementAt(iEC).ToCubeColor(cube).ChannelType, 0.0F));
                }
            }

            //order them as required for Unmix developer. 
            if (set.All.Count() == 3)
            {
                // Written as contributor->recipient, the fixed order is 2->1, 3->2, 1->2, 2->3,
                // 1->3, 3->1. Single throws unless exactly one pair matches, so each of these six
                // queries must find exactly one pair.
                tuples = new List<VesselUnmixPair>()
                    {
                        tuples.Single(vup => vup.Contributor.IsColor2 && vup.Recipient.IsColor1),
                        tuples.Single(vup => vup.Contributor.IsColor3 && vup.Recipient.IsColor2),
                        tuples.Single(vup => vup.Contributor.IsColor1 && vup.Recipient.IsColor2),
                        tuples.Single(vup => vup.Contributor.IsColor2 && vup.Recipient.IsColor3),
                        tuples.Single(vup => vup.Contributor.IsColor1 && vup.Recipient.IsColor3),
                        tuples.Single(vup => vup.Contributor.IsColor3 && vup.Recipient.IsColor1)
                    };
            }
            else if (set.All.Count() > 3)
            {
                throw new UnexpectedCaseException("Add Color4");
            }

            foreach (var tuple in tuples)
            {
                yield return new VesselUnmixPairState(tuple);
            }
        }

        public override string ToString()
        {
            return String.Format("{0}->{1} ratio={2}", Contributor, Recipient, ValueRatio);
        }

    }
}
