/*
 * Describes the analysis channel that overlaps colour channels 1 and 2. It supplies that pair's
 * code, display name, objects table and metric channel. It also builds the pair-specific
 * task-helper, mask and metrics objects that overlap processing asks for through the
 * OverlapChannelType overrides. Title, description and the analyzed switch come from the Overlap12
 * fields of a BaProcDef. Other ProcDef kinds give null text and false.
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
    public class Overlap12ChannelType : OverlapChannelType
    {
        /// <summary>
        /// Channel 1 is passed to the base as the lower-numbered of the two combined channels.
        /// </summary>
        public Overlap12ChannelType() : base(ColorChannelTypeCode.C1.ToColorChannelType())
        {
        }

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.Overlap12; }
        }

        public override string FriendlyName
        {
            get { return IncuCyteConstants.AlysJobs.BA.OverlapName12; }
        }

        /// <summary>
        /// Unlike the 13, 23 and 123 types, this table name carries no digit suffix, so it must be
        /// kept as written.
        /// </summary>
        public override string BaObjectsTableName { get { return "BaCrossChannelObjects"; } }

        public override BaOverlapTaskProcessorHelper GetBaOverlapTaskProcessorHelper()
        {
            return new BaOverlap12TaskProcessorHelper();
        }

        /// <summary>
        /// Returns false for null or non-BaProcDef input. Otherwise it reads the Overlap12 switch
        /// through EngineDef.Channels, which must be non-null.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            var bpd = pd as BaProcDef;
            return bpd != null && bpd.EngineDef.Channels.Overlap12.On;
        }

        /// <summary>
        /// pd as BaProcDef has static type BaProcDef, so the call resolves to the typed overload. A
        /// foreign ProcDef turns into null and produces a null title.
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
            return procDef?.Overlap12Title;
        }

        /// <summary>
        /// A null proc def yields null through the null-conditional instead of an exception.
        /// </summary>
        public string GetDescription(BaProcDef procDef)
        {
            return procDef?.Overlap12Description;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.C1C2Overlap; }
        }

        /// <summary>
        /// A null context is not guarded and throws.
        /// </summary>
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Overlap12.ObjectName;
        }

        /// <summary>
        /// Returns a fresh two-element list, Color1 then Color2, in the same order as
        /// GetColorAlysChannelTypes.
        /// </summary>
        public override List<CubeColor> CubeColors(CubeColorSet colors)
        {
            return new[] { colors.Color1, colors.Color2 }.ToList();
        }

        public override List<CoreColorAlysChannelType> GetColorAlysChannelTypes()
        {
            return new List<CoreColorAlysChannelType> { new Color1AlysChannelType(), new Color2AlysChannelType() };
        }

        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.Overlap12.ToValue(); }
        }

        public override BaOverlapMaskImageType GetBaOverlapMaskImageType()
        {
            return new BaOverlap12MaskImageType();
        }

        /// <summary>
        /// Constructs a new mask from the given source info and task result on each call.
        /// </summary>
        public override BaOverlapMask GetBaOverlapMask(ScanVesselImageInfo sourceInfo,
            BaTaskResult result)
        {
            return new BaOverlap12Mask(sourceInfo, result);
        }

        /// <summary>
        /// Always a new, empty metrics object.
        /// </summary>
        public override IOverlapMetricsEditable CreateEmptyBaOverlapMetrics()
        {
            return new BaOverlap12Metrics();
        }

        /// <summary>
        /// Hands back the metrics instance stored on tasks, not a copy.
        /// </summary>
        public override IOverlapMetricsEditable GetBaOverlapMetrics(JobTasks tasks)
        {
            return tasks.BaOverlap12Metrics;
        }
    }
}
