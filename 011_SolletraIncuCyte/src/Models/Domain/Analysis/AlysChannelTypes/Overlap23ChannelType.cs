/*
 * Describes the analysis channel that overlaps colour channels 2 and 3. Overlap processing calls
 * these OverlapChannelType overrides to get this pair's code, display name, objects table, metric
 * channel, and newly built task-helper, mask-image-type, mask and empty-metrics objects. Title,
 * description and the analyzed switch are read from the Overlap23 fields of a BaProcDef. Any other
 * ProcDef yields null text and false.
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
    public class Overlap23ChannelType : OverlapChannelType
    {
        /// <summary>
        /// Unlike the other overlap types, the base gets channel 2, the lowest-numbered channel
        /// this pair uses.
        /// </summary>
        public Overlap23ChannelType() : base(ColorChannelTypeCode.C2.ToColorChannelType())
        {
        }

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.Overlap23; }
        }

        public override string FriendlyName
        {
            get { return IncuCyteConstants.AlysJobs.BA.OverlapName23; }
        }

        /// <summary>
        /// Callers use this string verbatim, so it must match exactly.
        /// </summary>
        public override string BaObjectsTableName { get { return "BaCrossChannel23Objects"; } }

        public override BaOverlapTaskProcessorHelper GetBaOverlapTaskProcessorHelper()
        {
            return new BaOverlap23TaskProcessorHelper();
        }

        /// <summary>
        /// Null or non-BaProcDef input yields false. For a BaProcDef, EngineDef.Channels must be
        /// non-null before the Overlap23 switch is read.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            var bpd = pd as BaProcDef;
            return bpd != null && bpd.EngineDef.Channels.Overlap23.On;
        }

        /// <summary>
        /// New list of colours 2 and 3, in the same order as CubeColors.
        /// </summary>
        public override List<CoreColorAlysChannelType> GetColorAlysChannelTypes()
        {
            return new List<CoreColorAlysChannelType> { new Color2AlysChannelType(), new Color3AlysChannelType() };
        }

        /// <summary>
        /// Because the cast gives static type BaProcDef, this calls the typed overload rather than
        /// itself. Non-BaProcDef input gives a null title.
        /// </summary>
        public override string GetTitle(ProcDef pd)
        {
            return GetTitle(pd as BaProcDef);
        }

        public override string GetDescription(ProcDef pd)
        {
            return GetDescription(pd as BaProcDef);
        }

        public string GetTitle(BaProcDef procDef)
        {
            return procDef?.Overlap23Title;
        }

        /// <summary>
        /// The null-conditional turns a null proc def into a null description.
        /// </summary>
        public string GetDescription(BaProcDef procDef)
        {
            return procDef?.Overlap23Description;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.C2C3Overlap; }
        }

        /// <summary>
        /// A null context throws, because it is not checked.
        /// </summary>
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Overlap23.ObjectName;
        }

        /// <summary>
        /// New list on each call, Color2 then Color3. Color1 is not included.
        /// </summary>
        public override List<CubeColor> CubeColors(CubeColorSet colors)
        {
            return new[] { colors.Color2, colors.Color3 }.ToList();
        }

        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.Overlap23.ToValue(); }
        }

        public override BaOverlapMaskImageType GetBaOverlapMaskImageType()
        {
            return new BaOverlap23MaskImageType();
        }

        /// <summary>
        /// Creates a new mask for the given source info and result on each call.
        /// </summary>
        public override BaOverlapMask GetBaOverlapMask(ScanVesselImageInfo sourceInfo,
            BaTaskResult result)
        {
            return new BaOverlap23Mask(sourceInfo, result);
        }

        /// <summary>
        /// Each call returns a separate, empty metrics object.
        /// </summary>
        public override IOverlapMetricsEditable CreateEmptyBaOverlapMetrics()
        {
            return new BaOverlap23Metrics();
        }

        /// <summary>
        /// Returns the metrics already held by tasks instead of creating one.
        /// </summary>
        public override IOverlapMetricsEditable GetBaOverlapMetrics(JobTasks tasks)
        {
            return tasks.BaOverlap23Metrics;
        }
    }
}
