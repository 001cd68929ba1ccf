/*
 * Base class for channel metric providers of sub-population gating jobs. It narrows Job and
 * ProcDef to their gating types, fetches gating metrics for an image stack from the phase channel,
 * and reads a SubPopGate's per-metric flags. IsLowGate and IsHighGate cover the same five metric
 * types and always return opposite answers, so a set flag marks the high side and a cleared flag
 * the low side.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs {
    public abstract class SubPopGatingChannelMetricProvider : ChannelMetricProvider {
        public SubPopGatingChannelMetricProvider(SubPopGatingJob j, SubPopGatingProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act) : base(j, pd, prefs, act) {}

        /// <summary>
        /// These casts throw InvalidCastException if the base holds another type; the constructor
        /// accepts only the gating job and gating proc def.
        /// </summary>
        public new SubPopGatingJob Job { get { return (SubPopGatingJob) base.Job; } }
        public new SubPopGatingProcDef ProcDef { get { return (SubPopGatingProcDef) base.ProcDef; } }

        protected SubPopGatingMetrics GetSubPopGatingMetrics(ScanVesselImageStackIdentifier i) {
            // Always reads the phase channel, whatever channel type this provider was built with.
            return Job.GetMetrics<SubPopGatingMetrics>(i, AlysChannelTypeCode.Phase.ToAlysChannelType());
        }

     
        /// <summary>
        /// Example: a gate with Area false makes this return true for Area, while IsHighGate
        /// returns false.
        /// </summary>
        protected bool IsLowGate(GatingMetricType metricType, SubPopGate metricGate) {
            if (metricType == GatingMetricType.Area) {
                return !metricGate.Area;
            }

            if (metricType == GatingMetricType.Eccentricity) {
                return !metricGate.Eccentricity;
            }
            if (metricType == GatingMetricType.FLR1MeanIntensity) {
                return !metricGate.FLR1MeanIntensity;
            }

            if (metricType == GatingMetricType.FLR2MeanIntensity) {
                return !metricGate.FLR2MeanIntensity;
            }
            if (metricType == GatingMetricType.FLR3MeanIntensity) {
                return !metricGate.FLR3MeanIntensity;
            }

            // Any metric type other than the five above throws instead of choosing a side.
            throw new UnexpectedCaseException();
        }

        protected bool IsHighGate(GatingMetricType metricType, SubPopGate metricGate) {
            if (metricType == GatingMetricType.Area) {
                return metricGate.Area;
            }

            if (metricType == GatingMetricType.Eccentricity) {
                return metricGate.Eccentricity;
            }
            if (metricType == GatingMetricType.FLR1MeanIntensity) {
                return metricGate.FLR1MeanIntensity;
            }

            if (metricType == GatingMetricType.FLR2MeanIntensity) {
                return metricGate.FLR2MeanIntensity;
            }
            if (metricType == GatingMetricType.FLR3MeanIntensity) {
                return metricGate.FLR3MeanIntensity;
            }

            throw new UnexpectedCaseException();
        }
    }
}
