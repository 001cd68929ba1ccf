/*
 * Defines the Color1 active-object mask type, bound to the C1 channel and the Color1 single-plane
 * scan image, and acts as the factory for its SsaColor1Mask images.
 */
using System;
using System.Drawing;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes
{
    public class SsaColor1MaskType : SsaC1C2C3MaskImageType
    {
        public SsaColor1MaskType()
            : base(AlysChannelTypeCode.C1.ToCoreColorAlysChannelType(), ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType())
        { }

        public override JobImageTypeCode TypeCode   => JobImageTypeCode.SsaColor1Mask;
        public override string           FriendlyName => "Active Object Mask - Color1";

        /// <summary>
        /// Rebuilds a saved mask from the job image services and a task identifier, whereas
        /// CreateMaskImage builds one from a fresh task result.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SsaColor1Mask(factory.Services, i);
        }

        public override SsaColorMask CreateMaskImage(ScanVesselImageInfo info, SsaTaskResult result) { return new SsaColor1Mask(info, result); }

        /// <summary>
        /// This is the image-type part of file names, and the next line gives the default blend
        /// color for this mask.
        /// </summary>
        public override string FileNameImageTypeComponent => "SsaC1Labels";
        public override Color  BlenderColorDefault        => IncuCyteConstants.Analysis.Ssa.Colors.Color1MaskDefault;
    }
}
