/*
 * Describes the analysis channel that combines colour channels 1, 2 and 3. It maps that
 * combination onto its code, display name, objects table, metric channel, proc-def fields and its
 * own task-helper, mask and metrics classes. Code holding only an OverlapChannelType can call
 * these overrides to get the three-channel versions without branching on the combination. Title,
 * description and the analyzed flag are read from a BaProcDef. Any other ProcDef yields null text
 * and false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks.Helpers;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class Overlap123ChannelType : OverlapChannelType
    {
        /// <summary>
        /// The base receives colour channel 1, the lowest-numbered of the three combined channels.
        /// </summary>
        public Overlap123ChannelType() : base(ColorChannelTypeCode.C1.ToColorChannelType())
        {
        }

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.Overlap123; }
        }

        public override string FriendlyName
        {
            get { return IncuCyteConstants.AlysJobs.BA.OverlapName123; }
        }

        /// <summary>
        /// Returned verbatim, so callers that use it as a table name depend on this exact spelling.
        /// </summary>
        public override string BaObjectsTableName { get { return "BaCrossChannel123Objects"; } }

        public override BaOverlapTaskProcessorHelper GetBaOverlapTaskProcessorHelper()
        {
            return new BaOverlap123TaskProcessorHelper();
        }

        /// <summary>
        /// Null or non-BaProcDef input gives false. For a BaProcDef the Overlap123 switch is read
        /// through EngineDef.Channels, so both must be non-null.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            var bpd = pd as BaProcDef;
            return bpd != null && bpd.EngineDef.Channels.Overlap123.On;
        }

        /// <summary>
        /// The as-cast gives the argument static type BaProcDef, so this binds to the typed
        /// overload below rather than recursing. A non-BaProcDef becomes null and the result is
        /// null.
        /// </summary>
        public override string GetTitle(ProcDef pd)
        {
            return GetTitle(pd as BaProcDef);
        }

        public override string GetDescription(ProcDef pd)
        {
            return GetDescription(pd as BaProcDef);
        }

        /// <summary>
        /// The null-conditional returns null for a null proc def instead of throwing.
        /// </summary>
        public string GetTitle(BaProcDef procDef)
        {
            return procDef?.Overlap123Title;
        }

        public string GetDescription(BaProcDef procDef)
        {
            return procDef?.Overlap123Description;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.C1C2C3Overlap; }
        }

        /// <summary>
        /// context is dereferenced without a check, so a null context throws.
        /// </summary>
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Overlap123.ObjectName;
        }

        /// <summary>
        /// Builds a new list on each call in Color1, Color2, Color3 order, matching the order of
        /// GetColorAlysChannelTypes.
        /// </summary>
        public override List<CubeColor> CubeColors(CubeColorSet colors)
        {
            return new[] { colors.Color1, colors.Color2, colors.Color3 }.ToList();
        }

        public override List<CoreColorAlysChannelType> GetColorAlysChannelTypes()
        {
            return new List<CoreColorAlysChannelType> { new Color1AlysChannelType(), new Color2AlysChannelType(), new Color3AlysChannelType() };
        }

        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.Overlap123.ToValue(); }
        }

        /// <summary>
        /// Each call builds a fresh mask image type.
        /// </summary>
        public override BaOverlapMaskImageType GetBaOverlapMaskImageType()
        {
            return new BaOverlap123MaskImageType();
        }

        public override BaOverlapMask GetBaOverlapMask(ScanVesselImageInfo sourceInfo,
            BaTaskResult result)
        {
            return new BaOverlap123Mask(sourceInfo, result);
        }

        /// <summary>
        /// Returns a new, empty metrics object on each call, unlike GetBaOverlapMetrics.
        /// </summary>
        public override IOverlapMetricsEditable CreateEmptyBaOverlapMetrics()
        {
            return new BaOverlap123Metrics();
        }

        /// <summary>
        /// Returns the metrics already held by tasks rather than creating one.
        /// </summary>
        public override IOverlapMetricsEditable GetBaOverlapMetrics(JobTasks tasks)
        {
            return tasks.BaOverlap123Metrics;
        }
    }
}
