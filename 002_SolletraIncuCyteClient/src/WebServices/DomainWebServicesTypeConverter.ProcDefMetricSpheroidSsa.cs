/*
 * Maps analysis and graphing state between web-service transport types and domain model types.
 * Metric-definition state is converted in both directions, while spheroid bright-field, spheroid
 * color and SSA color results are converted only inbound, from transport to domain. Each chain
 * starts at a mask payload. The payload converts its image info, copies its stage position and
 * hands its task result down. The task result in turn converts its metrics and converts its object
 * collection element by element into a new list.
 */
using System.Linq;

namespace Solletra.IncuCyte.Client.WebServices
{
    public partial class DomainWebServicesTypeConverter
    {
        /// <summary>
        /// Outbound conversion, from domain to transport. A null argument yields null rather than
        /// an empty object, so an absent metric passes straight through. Every field is copied as
        /// is except the normalization scan time, which goes through its own conversion.
        /// </summary>
        public StandardWebServices.ProcDefMetricState ConvertProcDefMetricState(IncuCyte.Models.Domain.Graphing.ProcDefMetricState val)
        {
            // ReferenceEquals bypasses any overloaded == operator on the domain type, so this is a
            // pure reference test.
            if(ReferenceEquals(val, null))
            {
                return null;
            }

            // The outbound copy carries the ID across, so the transport object keeps the metric's
            // identity.
            var ret = new StandardWebServices.ProcDefMetricState()
            {
                ID = val.ID,
                DenomMetricChannelID = val.DenomMetricChannelID,
                DenomMetricClassificationID = val.DenomMetricClassificationID,
                DenomMetricTypeID = val.DenomMetricTypeID,
                DenomMetricValueID = val.DenomMetricValueID,
                Name = val.Name,
                NormalizationScanDateTime = ConvertScanDateTimeState(val.NormalizationScanDateTime),
                NumMetricChannelID = val.NumMetricChannelID,
                NumMetricClassificationID = val.NumMetricClassificationID,
                NumMetricTypeID = val.NumMetricTypeID,
                NumMetricValueID = val.NumMetricValueID,
                ScanNormalizationModeID = val.ScanNormalizationModeID,
                UnitsOptionID = val.UnitsOptionID
            };

            return ret;
        }

        /// <summary>
        /// Inbound counterpart of the method above. The two overloads are told apart only by
        /// parameter type.
        /// </summary>
        public IncuCyte.Models.Domain.Graphing.ProcDefMetricState ConvertProcDefMetricState(StandardWebServices.ProcDefMetricState val)
        {
            if (val == null)
            {
                return null;
            }

            // The scan time is converted first because the constructor takes it as one of its
            // positional arguments.
            var scanState = ConvertScanDateTimeState(val.NormalizationScanDateTime);

            // Arguments are positional. The order is ID, then the four numerator IDs as
            // classification, channel, type, value, then the four denominator IDs in the same
            // order, then normalization mode, scan time, units option and name. This differs from
            // the property order in the outbound initializer, so check the constructor signature
            // when adding a field. If neighbouring parameters share a type, a swapped pair still
            // compiles but exchanges values.
            var ret = new IncuCyte.Models.Domain.Graphing.ProcDefMetricState(val.ID, val.NumMetricClassificationID,
                                                                    val.NumMetricChannelID, val.NumMetricTypeID, val.NumMetricValueID, val.DenomMetricClassificationID,
                                                                    val.DenomMetricChannelID, val.DenomMetricTypeID, val.DenomMetricValueID, val.ScanNormalizationModeID,
                                                                    scanState, val.UnitsOptionID, val.Name);
            return ret;
        }

        /// <summary>
        /// Inbound spheroid bright-field task result. Null in gives null out. A non-null result
        /// must carry a non-null Objects collection, since Select throws ArgumentNullException on a
        /// null source. Objects are converted one by one into a new list of the same length and
        /// order. Null Metrics stay null.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Tasks.SphBrightFieldChannelTaskResultState ConvertSphBrightFieldChannelTaskResultState(
                                                        StandardWebServices.SphBrightFieldChannelTaskResultState val)
        {
            if (val == null)
            {
                return null;
            }

            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Tasks.SphBrightFieldChannelTaskResultState()
            {
                Labels = val.Labels,
                LabelsFileType = Convert(val.LabelsFileType),
                Metrics = ConvertSphBfMetrics(val.Metrics),
                Objects = val.Objects.Select(o => ConvertSphBfObject(o)).ToList()
            };

            return ret;
        }

        /// <summary>
        /// Copies the per-object values one to one. There is no null check, so a null element in an
        /// Objects collection throws NullReferenceException here; callers must pass non-null
        /// objects.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfObject ConvertSphBfObject(StandardWebServices.SphBfObject val)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfObject()
            {
                Area = val.Area,
                Color1IntegratedIntensity = val.Color1IntegratedIntensity,
                Color2IntegratedIntensity = val.Color2IntegratedIntensity,
                Eccentricity = val.Eccentricity,
                Index = val.Index,
                Passed = val.Passed
            };
            return ret;
        }

        /// <summary>
        /// Converts a batch of bright-field objects together with its Column0, Row0 and Site0
        /// values. Both the argument and its Objects collection must be non-null, as neither is
        /// checked before use.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfObjectTransport ConvertSphBfObjectTransport(StandardWebServices.SphBfObjectTransport t)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfObjectTransport()
            {
                Column0 = t.Column0,
                Objects = t.Objects.Select(o => ConvertSphBfObject(o)).ToList(),
                Row0 = t.Row0,
                Site0 = t.Site0
            };
            return ret;
        }

        /// <summary>
        /// Whole-image bright-field metrics cover two colors, each with mean and total integrated
        /// intensity, for all objects and for the largest object. Count, area and eccentricity
        /// values are added to these. Null in gives null out, which lets task results and metric
        /// sets without metrics pass through.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfMetrics ConvertSphBfMetrics(StandardWebServices.SphBfMetrics val)
        {
            if(val == null)
            {
                return null;
            }

            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphBfMetrics()
            {
                Color1MeanIntensity = val.Color1MeanIntensity,
                Color1TotalIntegratedIntensity = val.Color1TotalIntegratedIntensity,
                Color2MeanIntensity = val.Color2MeanIntensity,
                Color2TotalIntegratedIntensity = val.Color2TotalIntegratedIntensity,
                Count = val.Count,
                LargestObjectArea = val.LargestObjectArea,
                LargestObjectColor1MeanIntensity = val.LargestObjectColor1MeanIntensity,
                LargestObjectColor1TotalIntegratedIntensity = val.LargestObjectColor1TotalIntegratedIntensity,
                LargestObjectColor2MeanIntensity = val.LargestObjectColor2MeanIntensity,
                LargestObjectColor2TotalIntegratedIntensity = val.LargestObjectColor2TotalIntegratedIntensity,
                MeanEccentricity = val.MeanEccentricity,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq
            };
            return ret;
        }

        /// <summary>
        /// Pairs a converted SwellSitePair with its bright-field metrics. The set itself must be
        /// non-null, while null Metrics stay null through ConvertSphBfMetrics.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets.SphBrightFieldMetricSetState ConvertSphBrightFieldMetricSetState(StandardWebServices.SphBrightFieldMetricSetState value)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets.SphBrightFieldMetricSetState()
            {
                SwellSitePair = Convert(value.SwellSitePair),
                Metrics = ConvertSphBfMetrics(value.Metrics)
            };
            return ret;
        }

        /// <summary>
        /// Single-channel counterpart of the bright-field metrics, with one mean and one total
        /// integrated intensity and no largest-object intensities. Null in gives null out.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor.SphColorMetrics ConvertSphColorMetrics(StandardWebServices.SphColorMetrics val)
        {
            if (val == null)
            {
                return null;
            }

            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor.SphColorMetrics()
            {
                Count = val.Count,
                LargestObjectArea = val.LargestObjectArea,
                MeanEccentricity = val.MeanEccentricity,
                MeanIntensity = val.MeanIntensity,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq,
                TotalIntegratedIntensity = val.TotalIntegratedIntensity
            };
            return ret;
        }

        /// <summary>
        /// Same shape as the bright-field set conversion but with color metrics. The set must be
        /// non-null, and null metrics stay null.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets.SphColorMetricSetState ConvertSphColorMetricSetState(StandardWebServices.SphColorMetricSetState value)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets.SphColorMetricSetState()
            {
                SwellSitePair = Convert(value.SwellSitePair),
                Metrics = ConvertSphColorMetrics(value.Metrics)
            };
            return ret;
        }

        /// <summary>
        /// Mirrors the bright-field task result conversion, except that objects go through
        /// ConvertBasicColorObject. A null result gives null. A non-null result needs a non-null
        /// Objects collection, and object order and count are kept.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Tasks.SphColorChannelTaskResultState ConvertSphColorChannelTaskResultState(
                                                    StandardWebServices.SphColorChannelTaskResultState val)
        {
            if (val == null)
            {
                return null;
            }

            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Tasks.SphColorChannelTaskResultState()
            {
                Labels = val.Labels,
                LabelsFileType = Convert(val.LabelsFileType),
                Metrics = ConvertSphColorMetrics(val.Metrics),
                Objects = val.Objects.Select(o => ConvertBasicColorObject(o)).ToList()
            };

            return ret;
        }

        /// <summary>
        /// Image info and task result are converted, while the stage position is assigned directly.
        /// The payload must be non-null. A null task result becomes a null TaskResult because its
        /// conversion returns null.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads.SphBrightFieldMaskPayload ConvertSphBrightFieldMaskPayload(StandardWebServices.SphBrightFieldMaskPayload val)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads.SphBrightFieldMaskPayload();

            ret.ImageInfo = Convert(val.ImageInfo);
            ret.StagePosition = val.StagePosition;
            ret.TaskResult = ConvertSphBrightFieldChannelTaskResultState(val.TaskResult);

            return ret;
        }

        /// <summary>
        /// Color variant of the payload conversion above, with the same rules: the payload must be
        /// non-null, and a null task result passes through as null.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads.SphColorMaskPayload ConvertSphColorMaskPayload(StandardWebServices.SphColorMaskPayload val)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads.SphColorMaskPayload();

            ret.ImageInfo = Convert(val.ImageInfo);
            ret.StagePosition = val.StagePosition;
            ret.TaskResult = ConvertSphColorChannelTaskResultState(val.TaskResult);

            return ret;
        }

        /// <summary>
        /// The SSA chain uses Convert overloads picked by argument type, so each Convert call below
        /// resolves by the static type of its argument.
        /// </summary>
        public IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads.SsaColorMaskPayload Convert(StandardWebServices.SsaColorMaskPayload value)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads.SsaColorMaskPayload();

            ret.ImageInfo = Convert(value.ImageInfo);
            ret.StagePosition = value.StagePosition;
            // The SSA task result overload has no null check, so the payload's TaskResult must be
            // non-null.
            ret.TaskResult = Convert(value.TaskResult);

            return ret;
        }

        /// <summary>
        /// No access modifier, so this overload is private to the class. Labels is assigned as is,
        /// and metrics and objects go through the SSA overloads. Null Metrics give null, but
        /// Objects must be non-null for the array overload.
        /// </summary>
        IncuCyte.Models.Domain.Analysis.SSA.Tasks.SsaColorChannelTaskResultState Convert(StandardWebServices.SsaColorChannelTaskResultState val)
        {
            var ret = new IncuCyte.Models.Domain.Analysis.SSA.Tasks.SsaColorChannelTaskResultState()
            {
                Labels = val.Labels,
                LabelsFileType = Convert(val.LabelsFileType),
                Metrics = Convert(val.Metrics),
                Objects = Convert(val.Objects)
            };

            return ret;
        }

        /// <summary>
        /// Null in gives null out. Several values carry unit suffixes in their names, and they are
        /// copied across with no unit conversion.
        /// </summary>
        IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaMetrics Convert(StandardWebServices.SsaMetrics val)
        {
            if (val == null)
            {
                return null;
            }

            var ret = new IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaMetrics()
            {
                Count = val.Count,
                MeanBurstDuration_sec = val.MeanBurstDuration_sec,
                MeanBurstRate_min = val.MeanBurstRate_min,
                MeanBurstStrength_au = val.MeanBurstStrength_au,
                MeanCorrelation = val.MeanCorrelation,
                MeanEccentricity = val.MeanEccentricity,
                MeanIntensity_au = val.MeanIntensity_au,
                PercentageActiveCount = val.PercentageActiveCount,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq
            };

            return ret;
        }

        /// <summary>
        /// Produces a list of the same length and order as the array. A null array throws from
        /// Select. A null element does not throw, because the element overload returns null for it.
        /// For example, a three-element array whose second element is null yields a three-item list
        /// whose second item is null.
        /// </summary>
        public System.Collections.Generic.List<IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObject> Convert(StandardWebServices.SsaObject[] objects)
        {
            return objects.Select(s => Convert(s)).ToList();
        }

        /// <summary>
        /// Private element conversion used by the array overload above.
        /// </summary>
        IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObject Convert(StandardWebServices.SsaObject val)
        {
            if(val == null)
            {
                return null;
            }

            // Intensity is materialized with ToList, so the domain object gets a new list rather
            // than the transport collection, and a null Intensity throws. The other values are
            // copied one to one.
            var ret = new IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObject()
            {
                Area = val.Area,
                BurstDuration = val.BurstDuration,
                BurstRate = val.BurstRate,
                MaxBurstIntensity = val.MaxBurstIntensity,
                BurstStrength = val.BurstStrength,
                Eccentricity = val.Eccentricity,
                Index = val.Index,
                Intensity = val.Intensity.ToList(),
                MeanIntensity = val.MeanIntensity,
                Passed = val.Passed
            };

            return ret;
        }
    }
}
