/*
 * Binds the second color channel to its spheroid object mask. It pairs channel C2 with the Color2
 * source image and provides the type code, file-name part and default blend color. For as-saved
 * export it creates a SphColor2Mask through the services constructor.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;


using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes
{
    public class SphColor2MaskType : SphColorMaskType
    {
        /// <summary>
        /// The channel and the source image must both be the second color, so that tooltip units
        /// come from the matching cube color.
        /// </summary>
        public SphColor2MaskType() : base(AlysChannelTypeCode.C2.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color2.ToColorImageType()) { }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphColor2Mask; } }

        /// <summary>
        /// SphColor2Mask builds its own new SphColor2MaskType, so this instance is not passed
        /// along.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SphColor2Mask(factory.Services, i);
        }

        public override string FileNameImageTypeComponent { get { return "SphC2Labels"; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.Color2MaskDefault; } }
    }
}
