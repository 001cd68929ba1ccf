/*
 * Creates phase-channel histogram metrics for an ATP job at one scan time. The constructor fixes
 * the description prefix, tree group, job, site range and scan time. Every metric created shares
 * these and differs only in name, units and per-object value.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs {
    public class PhaseAtpHistogramJobMetricFactory {
        private string _phaseDescription;
        private UIs.CustomTreeGroup _phaseGroup;
        private AtpJob _job;
        private Vessels.SwellSite _min;
        private Vessels.SwellSite _max;
        private Vessels.ScanDateTime _scanDateTime;

        public PhaseAtpHistogramJobMetricFactory(string phaseDescription, UIs.CustomTreeGroup group, AtpJob job, Vessels.SwellSite min, Vessels.SwellSite max, Vessels.ScanDateTime sdt) {
            _phaseDescription = phaseDescription;
            _phaseGroup = group;
            _job = job;
            _scanDateTime = sdt;
            _min = min;
            _max = max;
        }

        /// <summary>
        /// The value delegate runs once per image stack identifier: it fetches that stack's phase
        /// objects from the job and maps each one through funcReturnVal, and the Select is deferred
        /// until its result is enumerated.
        /// </summary>
        public JobHistogramMetric CreatePhaseHistogramMetric(string valueName, string units, Func<IPhaseObject, float> funcReturnVal) {
            JobHistogramMetric.ValueDelegate dval = identifier => _job.GetObjects<IPhaseObject>(identifier, Analysis.AlysChannelTypes.AlysChannelTypeCode.Phase.ToAlysChannelType()).Select(o => funcReturnVal(o));
            return new JobHistogramMetric(_phaseDescription + " " + valueName, units, _job, _scanDateTime, _min, _max, dval, _phaseGroup);
        }
    }
}
