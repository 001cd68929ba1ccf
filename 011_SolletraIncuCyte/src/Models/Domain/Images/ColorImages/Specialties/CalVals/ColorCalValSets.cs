/*
 * Read-only lookup of ColorCalValSet by channel, built once from a ColorCalValSetsState. Each
 * state entry becomes a ColorCalValSet keyed by its channel type's CodeColor.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals
{
    /// <summary>
    /// The color equipment's native format for storing calibration values: their
    /// scales and biases.
    /// </summary>
    public class ColorCalValSets
    {
        private void todo()
        {
		}
        Dictionary<ColorChannelTypeCode, ColorCalValSet> Sets { get; set; }

        public ColorCalValSets(ColorCalValSetsState val)
        {
            Sets = new System.Collections.Generic.Dictionary<ChannelTypes.ColorChannelTypeCode, ColorCalValSet>();
            foreach (var item in val)
            {
                var x = new ColorCalValSet(item);
                var cc = x.ChannelType.CodeColor;
                // If two entries map to the same CodeColor, the later one replaces the earlier.
                if(Sets.ContainsKey(cc))
                {
                    Sets[cc]=x;
                }
                else
                {
                    Sets.Add(cc, x);
                }
            }
        }
        /// <summary>
        /// Keys on CodeColor, not the channel type object, so channel types that share a CodeColor
        /// resolve to the same set. A missing entry returns null rather than throwing.
        /// </summary>
        public ColorCalValSet this[ColorChannelType c]
        {
            get
            {
                if(!Sets.ContainsKey(c.CodeColor)){
                    return null;
                }
                return Sets[c.CodeColor];
            }
        }
    }
}
