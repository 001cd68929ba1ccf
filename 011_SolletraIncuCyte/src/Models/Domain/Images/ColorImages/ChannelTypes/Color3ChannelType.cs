/*
 * Third-colour channel type: reports C3, maps to the third colour's chemo top and bottom and
 * single-plane scan image types, builds its own single-plane and background image types, and reads
 * the third-colour entry from a cube's colour set, an on-set or a scan channel set. It keeps no
 * state, so each result depends only on the argument passed.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes
{
    public class Color3ChannelType : ColorChannelType
    {
        public override Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode Code { get { return Solletra.IncuCyte.Models.Domain.Images.ChannelTypes.ImageChannelTypeCode.C3; } }
        public override bool IsColor3 { get { return true; } }
        #region query axis things

        #region dualPlane types
        /// <summary>
        /// Two entries, top then bottom, rebuilt on every enumeration since this is an iterator.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes()
        {
            yield return ScanVesselImageTypeCode.ChemoColor3Top.ToScanVesselImageType();
            yield return ScanVesselImageTypeCode.ChemoColor3Bottom.ToScanVesselImageType();
        }
        #endregion //dualPlane types

        public override ScanVesselImageType GetSinglePlaneImageType()
        {
            return ScanVesselImageTypeCode.Color3SinglePlane.ToScanVesselImageType();
        }

        #endregion //query axis things

        #region string crap

        public override string Description { get { return "Color3"; } }
        public override string ShortDescription { get { return "C3"; } }

        #endregion //string crap

        public override ColorImageType CreateSinglePlaneImageType() { return new Color3SinglePlaneImageType(); }
        /// <summary>
        /// Reaches Color3 through the cube's Colors group; a null cube throws here.
        /// </summary>
        public override CubeColor CubeColor(Devices.Optics.Cube c) { return c.Colors.Color3; }

        public override ImageChannelOn GetImageChannelOn(ImageChannelColorOnSet val)
        {
            return val.Color3;
        }

        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            // Selects Color3 from the set's colour group with no collected check, so an
            // uncollected channel is returned as it is.
            return set.Colors.Color3;
        }

        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType()
        {
            return new C3BackgroundSinglePlaneImageType();
        }
    }
}
