/*
 * Builds tooltip text for the objects of a spheroid color mask image type. Subclasses supply the
 * color objects and the cube's intensity units. The objects come either from a task result, for
 * preview, or from the spheroid job repository, for a stored job. Both fetch paths hand their
 * objects to AlysObjectInfoFromData, which adds one formatted entry per object under this type
 * code and the object's index.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes
{
    using VelveVo.Processing;

    using Solletra.Drawing.FreeImages;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Repositories.Locals;
    using Solletra.IncuCyte.Repositories.Locals.Jobs;
    using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Summary Description for SphC1C2MaskImageType.
    /// </summary>
    public abstract class SphC1C2MaskImageType : SphColorMaskType
    {
        #region Specs

        protected abstract IEnumerable<BasicColorObject> GetColorObjects(SphJobRepository repo, ImageStackIdentifierState ident);

        protected abstract IEnumerable<BasicColorObject> GetColorObjects(JobTaskResult result);

        protected abstract string GetColorUnits(Cube c);

        protected SphC1C2MaskImageType(string aCubeColorName)
        {
            SnAssert.NotNullOrWhiteSpace(aCubeColorName);
            // For example, a name of C1 gives the FriendlyName C1 Object Mask.
            this.FriendlyName = "{0} Object Mask".FormatSafe(aCubeColorName);
        }

        #endregion Specs

        #region Interface

        #region Alys Object info

        public override void FetchAlysPreviewObjectInfo(JobTaskResult result, DvAlysJobObjectToolTipInfo inf, ProcDef pdef)
        {
            SnAssert.NotNull(inf);

            this.AlysObjectInfoFromData(this.GetColorObjects(result), inf, pdef);
        }

        public override void FetchAlysJobObjectInfo(JobRepository jobRepository, DvAlysJobObjectToolTipInfo inf, ImageStackIdentifierState ident, ProcDef pdef, JobTypeRepository jtRepo)
        {
            SnAssert.NotNull(inf);

            var colorObjects = this.GetColorObjects(jobRepository.Sph, ident);

            this.AlysObjectInfoFromData(colorObjects, inf, pdef);
        }

        private void AlysObjectInfoFromData(IEnumerable<BasicColorObject> obs, DvAlysJobObjectToolTipInfo inf, ProcDef pdef)
        {
            var units = this.GetColorUnits(pdef.Cube);
            // The object count bounds the valid indices. Index 0 is the background, so with 5
            // objects, indices 1 to 4 get full details. The sequence is enumerated here and again
            // in the loop.
            var maxIndex = obs.Count();

            foreach (var ob in obs)
            {
                inf.Add(this.TypeCode, ob.Index, this.FormatObjectInfoIntoTooltip(ob, maxIndex, units));
            }
        }


        #endregion Obj Info

        #region Private

        private string FormatObjectInfoIntoTooltip(IFilteredObject ob, int maxIndex, string cubeColorUnits)
        {
            var cob = ob as BasicColorObject;

            // Objects that are not BasicColorObject get an empty entry.
            if (cob == null)
                return "";

            if (cob.Index == 0)
                return this.BackgroundDescription;

            // Indices at or above the count get no details. uint.MaxValue reads as out of well,
            // and any other such index as filtered out; with 5 objects, index 9 reads as filtered
            // out.
            if (cob.Index >= maxIndex)
            {
                if (Convert.ToUInt32(cob.Index) <= uint.MaxValue - 1) // HUGE BUT BELOW MAXIMUM, FILTERED OUT
                    return this.FilteredOutDescription;

                return this.OutOfWellDescription;
            }

            var fo = "";
            if (ob.Passed == false)
                fo = this.FilteredOutDescription;

            var ar = "  Area: {0} µm²".FormatSafe(cob.Area.ToFormattedString());
            var ecc = "  Eccentricity: {0}".FormatSafe(cob.Eccentricity.ToFormattedString());
            var mi = "  Mean Intensity: {0} {1}".FormatSafe(cob.MeanIntensity.ToFormattedString(), cubeColorUnits);
            var ii = "  Integrated Intensity: {0} {1} x µm²".FormatSafe(cob.IntegratedIntensity.ToFormattedString(), cubeColorUnits);

            // When the object passed, fo is empty and the joined text starts with a newline. Trim
            // drops that newline along with the leading spaces of the Area line, and the two
            // spaces are then added back, so every line is indented alike.
            return "  " + string.Join(Environment.NewLine, fo, ar, ecc, mi, ii).Trim();
        }

        #endregion Private

        #endregion Interface
    }
}
