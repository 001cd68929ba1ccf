/*
 * Builds the per-object tooltip text for the active-object mask image: each object's index becomes
 * a multi-line description added to the tooltip info under this image type's code. Subclasses
 * supply the objects, either from a finished task result for previews or from the SSA job
 * repository for a stored image stack, plus the units for the cube. Both paths converge in
 * AlysObjectInfoFromData, which calls the formatter once per object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes
{
    public abstract class SsaColorMaskType : SsaMaskType
    {
        protected SsaColorMaskType()
        {}
    }

    public abstract class SsaC1C2MaskImageType : SsaColorMaskType
    {
        /// <summary>
        /// The color name is only checked for being non-blank; every derived mask type gets the
        /// same friendly name.
        /// </summary>
        protected SsaC1C2MaskImageType(string aCubeColorName)
        {
            SnAssert.NotNullOrWhiteSpace(aCubeColorName);

            FriendlyName = "Active Object Mask";
        }

        protected abstract IEnumerable<SsaObject> GetColorObjects(SsaJobRepository repo, ImageStackIdentifierState ident);
        protected abstract IEnumerable<SsaObject> GetColorObjects(JobTaskResult result);
        protected abstract string GetColorUnits(Cube c);

        public override void FetchAlysPreviewObjectInfo(JobTaskResult result, DvAlysJobObjectToolTipInfo inf, ProcDef pdef)
        {
            SnAssert.NotNull(inf);
            AlysObjectInfoFromData(GetColorObjects(result), inf, pdef);
        }

        public override void FetchAlysJobObjectInfo(JobRepository jobRepository, DvAlysJobObjectToolTipInfo inf,
        ImageStackIdentifierState ident, ProcDef pdef, Repositories.Locals.Jobs.JobTypeRepository jtRepo
        )
        {
            SnAssert.NotNull(inf);

            var obs = GetColorObjects(jobRepository.Ssa, ident);
            AlysObjectInfoFromData(obs, inf, pdef);
        }

        /// <summary>
        /// Units are resolved once from the cube, and the object count becomes the index limit, so
        /// an object whose index reaches the count is not described with measurements.
        /// </summary>
        private void AlysObjectInfoFromData(IEnumerable<SsaObject> obs, DvAlysJobObjectToolTipInfo inf, ProcDef pdef)
        {
            var units = GetColorUnits(pdef.Cube);
            var lim = obs.Count();
            foreach (var i in obs)
            {
                inf.Add(TypeCode, i.Index, FormatObjectInfoIntoTooltip(i, lim, units));
            }
        }

        private string FormatObjectInfoIntoTooltip(VelveVo.Processing.IFilteredObject ob, int maxIndex, string cubeColorUnits)
        {
            if (!(ob is SsaObject o))
                return "";

            // Index 0 is the background. Indices at or past the object count are labelled as
            // filtered out, except uint.MaxValue, which marks an object outside the well.
            if (o.Index == 0)
                return BackgroundDescription;
            else if (o.Index >= maxIndex)
            {
                if (Convert.ToUInt32(o.Index) <= uint.MaxValue - 1)
                {
                    return FilteredOutDescription;
                }
                else
                {
                    return OutOfWellDescription;
                }
            }

            // A passed object leaves the filter line empty, so the joined text starts with a
            // newline. Trim strips it along with the Area line's own indent, and the leading two
            // spaces restore that indent. Lines run: filter note, area, eccentricity, mean
            // intensity, max burst, burst rate, burst duration, burst strength.
            var filtStr = "";
            if (!ob.Passed)
                filtStr = FilteredOutDescription;
            var areaStr = $"  Area: {o.Area.ToFormattedString()} µm²";
            var eccentStr = $"  Eccentricity: {o.Eccentricity.ToFormattedString()}";
            var mnIntensStr = $"  Mean Intensity: {o.MeanIntensity.ToFormattedString()} {cubeColorUnits}";
            var maxBurstStr = $"  Max Burst: {o.MaxBurstIntensity.ToFormattedString()} {cubeColorUnits}";
            var burstDurStr = $"  Burst Duration: {o.BurstDuration.ToFormattedString()} seconds";
            var burstRateStr = $"  Burst Rate: {o.BurstRate.ToFormattedString()} 1/minute";
            var burstStrStr = $"  Burst Strength: {o.BurstStrength.ToFormattedString()} {cubeColorUnits}";

            return "  " + string.Join(Environment.NewLine, filtStr, areaStr, eccentStr, mnIntensStr, maxBurstStr, burstRateStr, burstDurStr, burstStrStr).Trim();
        }
    }
}
