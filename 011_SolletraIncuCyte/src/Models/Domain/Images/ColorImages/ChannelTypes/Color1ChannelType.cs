/*
 * Fixes the first colour channel: it reports code C1, names its chemo dual-plane and single-plane
 * scan image types, creates its single-plane and background image types, and picks the
 * first-colour member out of a cube, an on-set and a scan channel set. Each override is a fixed
 * mapping with no state, so adding a colour means copying this shape with every reference shifted
 * to the new colour.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;


namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
    public class Color1ChannelType : ColorChannelType
    {
        public override Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode Code { get { return Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode.C1; } }
        public override bool IsColor1 { get { return true; } }
        #region query axis things
        #region dualPlane types

        /// <summary>
        /// Yields top before bottom and builds both types again on each enumeration.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes()
        {
            yield return ScanVesselImageTypeCode.ChemoColor1Top.ToScanVesselImageType();
            yield return ScanVesselImageTypeCode.ChemoColor1Bottom.ToScanVesselImageType();
        }
        #endregion //dualPlane types

        public override ScanVesselImageType GetSinglePlaneImageType()
        {
            return ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType();
        }
        #endregion //query axis things

        #region string crap

        public override string Description { get { return "Color1"; } }
        public override string ShortDescription { get { return "C1"; } }

        #endregion //string crap

        public override ColorImageType CreateSinglePlaneImageType() { return new Color1SinglePlaneImageType(); }
        /// <summary>
        /// Reads the colour straight from the cube's Color1 member; a null cube throws
        /// NullReferenceException here.
        /// </summary>
        public override CubeColor CubeColor(Devices.Optics.Cube c) { return c.Color1; }

        public override ImageChannelOn GetImageChannelOn(ImageChannelColorOnSet val)
        {
            return val.Color1;
        }

        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            return set.Colors.Color1;
        }

        /// <summary>
        /// Returns a fresh instance on every call, so callers never share a background type object.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType()
        {
            return new C1BackgroundSinglePlaneImageType();
        }
    }
}
