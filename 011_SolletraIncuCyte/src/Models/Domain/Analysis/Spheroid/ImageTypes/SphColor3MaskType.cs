/*
 * Binds the third color channel to its spheroid object mask. It pairs channel C3 with the Color3
 * source image and gives the type code, file-name part and default blend color. For as-saved
 * export it creates a SphColor3Mask through the services constructor.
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
    public class SphColor3MaskType : SphColorMaskType
    {
        /// <summary>
        /// The channel and the source image must both be the third color, so that tooltip units
        /// match the cube color.
        /// </summary>
        public SphColor3MaskType() : base(AlysChannelTypeCode.C3.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color3.ToColorImageType()) { }

        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.SphColor3Mask; } }

        /// <summary>
        /// SphColor3Mask constructs its own new SphColor3MaskType rather than reusing this one.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SphColor3Mask(factory.Services, i);
        }

        public override string FileNameImageTypeComponent { get { return "SphC3Labels"; } }

        public override Color BlenderColorDefault { get { return IncuCyteConstants.Analysis.Sph.Colors.Color3MaskDefault; } }
    }
}
