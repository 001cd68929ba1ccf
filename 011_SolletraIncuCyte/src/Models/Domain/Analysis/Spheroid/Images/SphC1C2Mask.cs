namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    using VelveVo.Processing;

    using Solletra.Drawing.FreeImages;
    using Solletra.Drawing.Tiffs;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

    using System;
    using System.Drawing;
    using System.Linq;

    using Solletra.IncuCyte.Models.Domain.Metrics;
    using Solletra.IncuCyte.Models.Domain.Vessels;

    /// <summary>
    /// This is both, a class providing an abstract base for all Spheroid color 1 and 2 mask images,
    /// for example the Spheroid C1 and C2 Masks, albeit the abstract class cannot be used to setup the Sph Masks.
    ///
    /// This is also a class that provide the abstract members of SphMask which are not specific for Spheroid color mask images,
    /// for example Spheroid C1 and C2 Masks.
    /// </summary>
    public abstract class SphC1C2Mask : SphColorMask
    {
        #region INTERFACE

        #region Abstract

        // Constructor

        /// <summary>
        /// see summary of SphMask.SphMask(ISphImageServices aServices, JobTaskIdentifier aIdentifier, SphMaskType aImageType) constructor
        /// </summary>
        protected SphC1C2Mask(ISphImageServices aServices, JobTaskIdentifier aIdentifier, SphC1C2MaskImageType aImageType, CubeColor aCubeColor)
            : base(aServices, aIdentifier, aImageType)
        {
            // CubeColor supplies the intensity units for DoDescribePoint, so it must be set before
            // any point is described.
            SnAssert.NotNull(aCubeColor);

            this.CubeColor = aCubeColor;
        }

        /// <summary>
        /// see summary of SphMask.SphMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, SphChannelTaskResult aResults, SphMaskType aImageType) constructor
        /// </summary>
        protected SphC1C2Mask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, SphColorChannelTaskResult aColorResult, SphC1C2MaskImageType aImageType, CubeColor aCubeColor)
            : base(aSourceInfo, aStatus, aColorResult, aImageType)
        {
            // The same rule as the other constructor applies: the units come from this colour.
            SnAssert.NotNull(aCubeColor);

            this.CubeColor = aCubeColor;
        }

        #endregion Abstract

        #region Non Abstract

        // AlysJobMask members

        protected CubeColor CubeColor { get; private set; }

        /// <summary>
        /// See summary of AlysJobMask.DoDescribePoint(Point aImageCoord, Size aImageSize).
        /// This implementation is correct for any image type whose mask is constructed as a normal image mask,
        /// and whose Image is constructed from flat field correction of the source images.
        /// </summary>
        protected override string DoDescribePoint(Point point, Size imageSize)
        {
            // Returns an empty string until the image, the labels and the object list are all
            // loaded.
            if (this.Image == null || this.Labels == null || base._Objects == null)
                return "";

            // This scales a view coordinate to image pixels with integer division. For example x
            // 300 in a 600-wide view over a 1200-wide image gives 600.
            point = new Point((point.X * this.Image.Width) / imageSize.Width, (point.Y * this.Image.Height) / imageSize.Height);

            // The labels image holds 32-bit object indexes, matching the TiffLabeled32 file type.
            uint value = this.Labels.GetPixel(point);

            if (value == 0) // BACKGROUND
                return this.BackgroundDescription;

            // Labels at or above the object count have no entry in _Objects, so the index below
            // stays within range.
            if (value >= this._Objects.Count)
            {
                // Values from the object count up to uint.MaxValue - 1 are filtered out; only
                // uint.MaxValue means out of well.
                if (value <= uint.MaxValue - 1) // HUGE BUT BELOW MAXIMUM, FILTERED OUT
                    return this.FilteredOutDescription;

                return this.OutOfWellDescription;
            }

            // value is below _Objects.Count here, so it fits in an int.
            var info = this._Objects[Convert.ToInt32(value)];
            var fo = "";
            if (info.Passed == false)
                fo = this.FilteredOutDescription;

            var ar = "  Area: {0} µm²".FormatSafe(info.Area.ToFormattedString());
            var ecc = "  Eccentricity: {0}".FormatSafe(info.Eccentricity.ToFormattedString());
            var mi = "  Mean Intensity: {0} {1}".FormatSafe(info.MeanIntensity.ToFormattedString(), this.CubeColor.Units);
            var ii = "  Integrated Intensity: {0} {1} x µm²".FormatSafe(info.IntegratedIntensity.ToFormattedString(), this.CubeColor.Units);

            // The layout matches the tooltip built in SphC1C2MaskImageType, so hover text and job
            // object info read the same.
            return "  " + string.Join(Environment.NewLine, fo, ar, ecc, mi, ii).Trim();
        }

        #endregion Non Abstract static methods

        #endregion INTERFACE
    }
}
