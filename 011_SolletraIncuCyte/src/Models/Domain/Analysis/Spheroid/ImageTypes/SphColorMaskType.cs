/*
 * Holds the behavior shared by the three spheroid color object masks. It builds names from the
 * channel, narrows the channel and source image types to their color forms, and formats an object
 * tooltip. The tooltip has five fixed entries, with intensity units taken from the channel's cube
 * color.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using System;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;




namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes
{
    public abstract class SphColorMaskType : SphMaskType<IBasicColorObject, ISphColorMetrics>
    {
        public SphColorMaskType(ColorAlysChannelType act, ColorImageType sourceImageType) : base(act, sourceImageType) { }

        public override string FriendlyName { get { return AlysChannelType.FriendlyName + " Object Mask"; } }

        public override string DisplayName { get { return AlysChannelType.FriendlyName + " Object"; } }

        /// <summary>
        /// This hides the base property with a typed view. Code that holds the object as a base
        /// type still gets the untyped value.
        /// </summary>
        public new ColorAlysChannelType AlysChannelType { get { return (ColorAlysChannelType)base.AlysChannelType; } }

        /// <summary>
        /// Declared with new, not override, so calls made through a base-typed reference run the
        /// base method without this cast.
        /// </summary>
        public new ColorImageType GetSourceImageType(ProcDef pd) { return (ColorImageType)base.GetSourceImageType(pd); }

        /// <summary>
        /// Sealed so that every color mask gets its cube-based names from the shared color helpers.
        /// </summary>
        protected sealed override string GetObjectNameFromCube(CubeColorSet colors)
        { return GetColorObjectMaskDisplayName(colors); }

        protected sealed override string GetDisplayName(CubeColorSet colors)
        { return GetDisplayNameForColor(colors); }

        protected override string FormatObjectInfoIntoTooltip(IBasicColorObject o, ProcDef pd, int jobVersionId)
        {
            var filteredO = "";
            if (!o.Passed)
            { filteredO = FilteredOutDescription; }

            // The units come from the cube color mapped to this channel's source image for the
            // definition's cube.
            var cc = AlysChannelType.GetSourceImageChannelType(pd).CubeColor(pd.Cube);
            var cUnits = pd.JobType.GetCubeColorDisplayUnits(cc);

            var area = "  Area: {0} µm²".FormatSafe(o.Area.ToFormattedString());
            var eccent = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());

            var meanInt = "  Mean Intensity: {0} {1}".FormatSafe(o.MeanIntensity.ToFormattedString(), cUnits);
            // Integrated intensity is per-pixel intensity summed over area, so its unit carries an
            // extra "x µm²" after the channel units.
            var intInt = "  Integrated Intensity: {0} {1} x µm²".FormatSafe(o.IntegratedIntensity.ToFormattedString(), cUnits);

            // Trim drops the empty first entry for passed objects and the leading indent, which
            // the "  " prefix then restores. A trailing space from empty units on the last line is
            // removed as well.
            var objInfo = "  " + string.Join(Environment.NewLine, new[] { filteredO, area, eccent, meanInt, intInt }).Trim();

            return objInfo;
        }
    }
}
