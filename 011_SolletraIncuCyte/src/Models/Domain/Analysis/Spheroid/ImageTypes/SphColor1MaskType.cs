/*
 * Binds the first color channel to its spheroid object mask. It pairs channel C1 with the Color1
 * source image and supplies the type code, file-name part and default blend color. For as-saved
 * export it creates a SphColor1Mask through the services constructor.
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
    public class SphColor1MaskType : SphColorMaskType
    {
        /// <summary>
        /// The channel and the source image must both be the first color, or the tooltip units
        /// would come from the wrong cube color.
        /// </summary>
        public SphColor1MaskType() : base(AlysChannelTypeCode.C1.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color1.ToColorImageType()) { }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphColor1Mask; } }

        /// <summary>
        /// SphColor1Mask's constructor creates its own new SphColor1MaskType, so this instance is
        /// not passed on.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SphColor1Mask(factory.Services, i);
        }

        public override string FileNameImageTypeComponent { get { return "SphC1Labels"; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.Color1MaskDefault; } }
    }
}
