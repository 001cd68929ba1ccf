/*
 * Fixes the second colour channel: code C2, its pair of chemo top and bottom scan image types plus
 * a single-plane type, the Color2 and C2 labels, factories for its single-plane and background
 * image types, and selectors that pull the second-colour entry from a cube's colour set, an on-set
 * and a scan channel set. Nothing is stored; every member returns a constant mapping or a new
 * object.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
    public class Color2ChannelType : ColorChannelType
    {

        public override Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode Code { get { return Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode.C2; } }
        public override bool IsColor2 { get { return true; } }
        #region query axis things
        #region dualPlane types

        /// <summary>
        /// Iterator: top first, then bottom, built lazily each time the sequence is walked.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes()
        {
            yield return ScanVesselImageTypeCode.ChemoColor2Top.ToScanVesselImageType();
            yield return ScanVesselImageTypeCode.ChemoColor2Bottom.ToScanVesselImageType();
        }
        #endregion //dualPlane types

        public override ScanVesselImageType GetSinglePlaneImageType()
        {
            return ScanVesselImageTypeCode.Color2SinglePlane.ToScanVesselImageType();
        }
        #endregion //query axis things

        #region string crap

        public override string Description { get { return "Color2"; } }
        public override string ShortDescription { get { return "C2"; } }

        #endregion //string crap

        public override ColorImageType CreateSinglePlaneImageType() { return new Color2SinglePlaneImageType(); }
        /// <summary>
        /// Goes through the cube's Colors group to reach Color2 rather than a direct member; a null
        /// cube throws here.
        /// </summary>
        public override CubeColor CubeColor(Devices.Optics.Cube c) { return c.Colors.Color2; }
        public override ImageChannelOn GetImageChannelOn(ImageChannelColorOnSet val)
        {
            return val.Color2;
        }

        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            return set.Colors.Color2;
        }

        /// <summary>
        /// Returns a new background image type per call.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType()
        {
            return new C2BackgroundSinglePlaneImageType();
        }
    }
}
