/*
 * Holds the per-image sub-population metrics for one channel as a list. Every constructor copies
 * its input into a new List through ToList, so later changes to the source sequence do not reach
 * this object.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    public class SubPopGatingMetrics : IChannelMetrics
    {
        public List<ISubPopMetrics> GatingMetrics { get; }
        public int Count => GatingMetrics.Count();
        public SubPopGatingMetrics() : this(new List<SubPopMetrics>()) { }
        /// <summary>
        /// Copying another instance shares the metric objects themselves but not the list that
        /// holds them.
        /// </summary>
        public SubPopGatingMetrics(SubPopGatingMetrics subPopGatingMetrics) : this(subPopGatingMetrics.GatingMetrics) { }
        public SubPopGatingMetrics(IEnumerable<ISubPopMetrics> gatingMetrics) {
            GatingMetrics = gatingMetrics.ToList();
        }
    }
}
