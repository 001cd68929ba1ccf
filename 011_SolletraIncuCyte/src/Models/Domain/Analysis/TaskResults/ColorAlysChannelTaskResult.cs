/*
 * Specializes the generic channel result for color channels. The constructor requires a
 * ColorAlysChannelType and passes every argument to the base unchanged, and ChannelType is exposed
 * again with that narrower type. Both type arguments are limited to reference types.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.Drawing.DataBackedImages;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    /// <summary>
    /// Summary description for ColorAlysChannelTaskResult.
    /// </summary>
    public class ColorAlysChannelTaskResult<TObject, TMetrics> : AlysChannelTaskResult<TObject, TMetrics>
        where TObject : class, IAlysObject
        where TMetrics : class, IChannelMetrics
    {
        public ColorAlysChannelTaskResult(
                ColorAlysChannelType channelType,
                IEnumerable<TObject> objects,
                TMetrics metrics,
                Fi32ImageList labels,
                Fi16ImageList background = null, List<uint> backgroundSubHistogram = null,
                Fi8ImageList maskImages = null,
                Fi16ImageList preProcImages = null
                )
            : base(channelType, objects, metrics, labels, background, backgroundSubHistogram, maskImages, preProcImages)
        { }

        public new ColorAlysChannelType ChannelType
        {
            // The cast holds because the constructor only accepts a ColorAlysChannelType. Code
            // that holds the object through a base type still sees the base property.
            get { return (ColorAlysChannelType)base.ChannelType; }
        }
    }
}
