/*
 * Describes the three per-color active-object mask image types of SSA analysis and turns one
 * segmented object into text. SsaC1C2C3MaskImageType gives fixed display names, a multi-line
 * tooltip and a tab-separated clipboard block. The tooltip and clipboard text read the same object
 * measurements, with units taken from the source image channel of the given ProcDef. Each color
 * subclass supplies CreateMaskImage. SsaMaskType ties every such type to the SSA job type only and
 * marks it single-plane with no keep-out mask.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes
{
    public abstract class SsaC1C2C3MaskImageType : SsaMaskType
    {
        /// <summary>
        /// Each color subclass builds the mask image class for its own color from the source image
        /// info and the task result.
        /// </summary>
        public abstract SsaColorMask CreateMaskImage(ScanVesselImageInfo info, SsaTaskResult result);

        public SsaC1C2C3MaskImageType(CoreColorAlysChannelType act, ScanVesselImageType imageType)
            : base(act, imageType) {}

        /// <summary>
        /// Narrows the base channel type with a cast, so it throws InvalidCastException if the base
        /// holds any other kind of channel type.
        /// </summary>
        public ColorAlysChannelType AlysChannelType => (ColorAlysChannelType) base.AlysChannelType;

        protected override string GetDisplayName(CubeColorSet colors)
        {
            return "Active Object";
        }

        protected override string GetObjectNameFromCube(CubeColorSet colors) {
            return "Active Object Mask";
        }

        protected override string FormatObjectInfoIntoTooltip(ISsaObject o, ProcDef pd, int jobVersionId)
        {
            // An object that passed filtering gets an empty first line, and the Trim below then
            // removes the leading newline that this leaves.
            var filteredOutLine = o.Passed ? "" : FilteredOutDescription;

            var units         = AlysChannelType.GetSourceImageChannelType(pd).CubeColor(pd.Cube).GetDisplayUnits(true);
            var areaLine      = $"  Area: {o.Area.ToFormattedString()} µm²";
            var eccentricity  = $"  Eccentricity: {o.Eccentricity.ToFormattedString()}";
            var meanIntensity = $"  Mean Intensity: {o.MeanIntensity.ToFormattedString()} {units}";
            var maxBurst      = $"  Max Burst: {o.MaxBurstIntensity.ToFormattedString()} {units}";
            var duration      = $"  Burst Duration: {o.BurstDuration.ToFormattedString()} seconds";
            var rate          = $"  Burst Rate: {o.BurstRate.ToFormattedString()} 1/minute";
            var strength      = $"  Burst Strength: {o.BurstStrength.ToFormattedString()} {units}";

            // Trim also strips the two leading spaces of the first remaining line, and the "  "
            // prefix puts them back. For example, a passed object's text starts "  Area: 12.3
            // µm²". Rate is joined before duration.
            return "  " + string.Join(Environment.NewLine, filteredOutLine, areaLine, eccentricity, meanIntensity, maxBurst, rate, duration, strength)
                       .Trim();
        }

        public string FormatObjectInfoForClipboard(IFilteredObject ob, ProcDef pd)
        {
            // Only SsaObject instances are formatted; any other IFilteredObject, or null, yields
            // null.
            if (!(ob is SsaObject o))
            {
                return null;
            }

            // An object with index 0 also yields null instead of a property block.
            if (o.Index == 0)
            {
                return null;
            }

            // Units come from the job type's display units for the source channel's cube color,
            // not from GetDisplayUnits as in the tooltip.
            var displayUnits = AlysChannelType.GetSourceImageChannelType(pd).CubeColor(pd.Cube);
            var units        = pd.JobType.GetCubeColorDisplayUnits(displayUnits);

            var obtext = new System.Text.StringBuilder();

            obtext.Append(BuildPropertyLine("Area (µm²)", o.Area.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Eccentricity", o.Eccentricity.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Mean Intensity (" + units + ")", o.MeanIntensity.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Max Burst (" + units + ")", o.MaxBurstIntensity.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Burst Duration (seconds)", o.BurstDuration.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Burst Rate (1/minute)", o.BurstRate.ToFormattedString()));
            obtext.Append(BuildPropertyLine("Burst Strength (" + units + ")", o.BurstStrength.ToFormattedString()));
            return obtext.ToString();
        }

        /// <summary>
        /// Each line is the name, a tab, the value and a newline, so the block pastes as two
        /// columns and ends with a newline.
        /// </summary>
        private string BuildPropertyLine(string name, string value)
        {
            return name + "\t" + value + Environment.NewLine;
        }
    }

    public abstract class SsaMaskType : AlysJobMaskType<ISsaObject, ISsaMetrics>
    {
        public SsaMaskType(AlysChannelType act, ScanVesselImageType imageType) : base(act, imageType) {}

        /// <summary>
        /// Yields the SSA job type alone, so these mask types apply to no other job type.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.Ssa.ToJobType();
            }
        }

        /// <summary>
        /// For example, "Ssa Active Object Mask - Color1" for the Color1 type.
        /// </summary>
        public override string UserPrefPrefix => "Ssa " + FriendlyName;

        public override bool IsSinglePlaneAcq => true;

        public override bool ContainsKeepoutMask => false;
    }
}
