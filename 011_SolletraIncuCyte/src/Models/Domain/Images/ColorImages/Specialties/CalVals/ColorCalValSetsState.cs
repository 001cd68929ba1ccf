/*
 * Mutable, enumerable store of per-channel calibration states keyed by ColorChannelTypeCode;
 * ColorCalValSets is built from it. Add and the indexer setter replace any existing entry for the
 * same code. Enumeration yields the stored states in dictionary order.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals
{
    /// <summary>
    /// The color equipment's native format for storing calibration values: their
    /// scales and biases.
    /// </summary>
    public class ColorCalValSetsState : IEnumerable<ColorCalValSetState>
    {
        private void todo()
        {
        }
        Dictionary<ColorChannelTypeCode, ColorCalValSetState> Sets { get; set; }

        public ColorCalValSetsState()
        {
            Sets = new Dictionary<ColorChannelTypeCode, ColorCalValSetState>();
        }

        /// <summary>
        /// Reading a missing code inserts and returns a new empty state. That entry then shows up
        /// in enumeration, ToString and any ColorCalValSets built from this store.
        /// </summary>
        public ColorCalValSetState this[ColorChannelTypeCode c]
        {
            get
            {
                if (!Sets.ContainsKey(c))
                {
                    Sets[c] = new ColorCalValSetState();
                }
                return Sets[c];
            }
            set
            {
                if (Sets == null)
                {
                    Sets = new Dictionary<ColorChannelTypeCode, ColorCalValSetState>();
                }
                if (!Sets.ContainsKey(c))
                {
                    Sets.Add(c, value);
                }
                else
                {
                    Sets[c] = value;
                }
            }
        }

        /// <summary>
        /// Keys on the state's own ChannelType, so adding a second state with the same code
        /// replaces the first.
        /// </summary>
        public void Add(ColorCalValSetState set)
        {
            this[set.ChannelType] = set;
        }

        /// <summary>
        /// Wraps each entry in parentheses, writes "([null])" for a null entry stored through the
        /// setter, and joins with commas. An empty store gives an empty string.
        /// </summary>
        public override string ToString()
        {
            var @out=new List<String>();
            var nullPart="([null])";
            foreach(var x in Sets.Values)
            {
                if(x!=null){
                    @out.Add("("+x.ToString()+")");
                    continue;
                }
                @out.Add(nullPart);
            }
            return string.Join(", ", @out.ToArray());
        }

        /// <summary>
        /// Enumerates the live dictionary values. Changing the store during enumeration, even by
        /// reading a missing code through the indexer, makes the enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<ColorCalValSetState> GetEnumerator()
        {
            return Sets.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
