/*
 * Describes the analysis channel that overlaps colour channels 1 and 3, skipping channel 2. Each
 * override returns the value or new object tied to this pair: code, name, objects table, metric
 * channel, task helper, mask image type, mask and metrics. Overlap processing gets these through
 * OverlapChannelType. The Overlap13 fields of a BaProcDef supply title, description and the
 * analyzed switch. Other ProcDefs give null and false.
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
    public class Overlap13ChannelType : OverlapChannelType
    {
        /// <summary>
        /// The base gets channel 1, the lower-numbered channel of the 1 and 3 pair.
        /// </summary>
        public Overlap13ChannelType() : base(ColorChannelTypeCode.C1.ToColorChannelType())
        {
        }

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.Overlap13; }
        }

        public override string FriendlyName
        {
            get { return IncuCyteConstants.AlysJobs.BA.OverlapName13; }
        }

        /// <summary>
        /// Returned verbatim, so callers depend on this exact spelling.
        /// </summary>
        public override string BaObjectsTableName { get { return "BaCrossChannel13Objects"; } }

        public override BaOverlapTaskProcessorHelper GetBaOverlapTaskProcessorHelper()
        {
            return new BaOverlap13TaskProcessorHelper();
        }

        /// <summary>
        /// Null or non-BaProcDef input gives false. Otherwise it reads the Overlap13 switch via
        /// EngineDef.Channels, which must be non-null.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            var bpd = pd as BaProcDef;
            return bpd != null && bpd.EngineDef.Channels.Overlap13.On;
        }

        /// <summary>
        /// Yields colours 1 and 3 in the same order as CubeColors, as new instances on each call.
        /// </summary>
        public override List<CoreColorAlysChannelType> GetColorAlysChannelTypes()
        {
            return new List<CoreColorAlysChannelType> { new Color1AlysChannelType(), new Color3AlysChannelType() };
        }

        /// <summary>
        /// The as-cast selects the BaProcDef overload below, so there is no recursion. A
        /// non-BaProcDef ends up as a null title.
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
        /// Null in gives null out through the null-conditional.
        /// </summary>
        public string GetTitle(BaProcDef procDef)
        {
            return procDef?.Overlap13Title;
        }

        public string GetDescription(BaProcDef procDef)
        {
            return procDef?.Overlap13Description;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.C1C3Overlap; }
        }

        /// <summary>
        /// Dereferences context without a null check.
        /// </summary>
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Overlap13.ObjectName;
        }

        /// <summary>
        /// New list with Color1 then Color3. Color2 is left out, since this pair skips channel 2.
        /// </summary>
        public override List<CubeColor> CubeColors(CubeColorSet colors)
        {
            return new[] { colors.Color1, colors.Color3 }.ToList();
        }

        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.Overlap13.ToValue(); }
        }

        public override BaOverlapMaskImageType GetBaOverlapMaskImageType()
        {
            return new BaOverlap13MaskImageType();
        }

        /// <summary>
        /// Builds a new mask from the given source info and result on each call.
        /// </summary>
        public override BaOverlapMask GetBaOverlapMask(ScanVesselImageInfo sourceInfo,
            BaTaskResult result)
        {
            return new BaOverlap13Mask(sourceInfo, result);
        }

        /// <summary>
        /// Fresh empty metrics on each call.
        /// </summary>
        public override IOverlapMetricsEditable CreateEmptyBaOverlapMetrics()
        {
            return new BaOverlap13Metrics();
        }

        /// <summary>
        /// Returns the instance already on tasks, not a new one.
        /// </summary>
        public override IOverlapMetricsEditable GetBaOverlapMetrics(JobTasks tasks)
        {
            return tasks.BaOverlap13Metrics;
        }
    }
}
