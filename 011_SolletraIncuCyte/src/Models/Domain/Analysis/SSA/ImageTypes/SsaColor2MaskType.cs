/*
 * Defines the Color2 active-object mask type, bound to the C2 channel and the Color2 single-plane
 * scan image, and creates its SsaColor2Mask images.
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
    public class SsaColor2MaskType : SsaC1C2C3MaskImageType
    {
        public SsaColor2MaskType()
            : base(AlysChannelTypeCode.C2.ToCoreColorAlysChannelType(), ScanVesselImageTypeCode.Color2SinglePlane.ToScanVesselImageType())
        { }

        public override JobImageTypeCode TypeCode         => JobImageTypeCode.SsaColor2Mask;
        public override string           FriendlyName     => "Active Object Mask - Color2";

        /// <summary>
        /// Rebuilds a saved mask from the job image services and a task identifier; CreateMaskImage
        /// below builds one from a new task result instead.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            return new SsaColor2Mask(factory.Services, i);
        }

        /// <summary>
        /// The file-name component and the default blend color here are the same values that the
        /// Color1 type returns.
        /// </summary>
        public override string FileNameImageTypeComponent => "SsaC1Labels";
        public override Color  BlenderColorDefault        => IncuCyteConstants.Analysis.Ssa.Colors.Color1MaskDefault;

        public override SsaColorMask CreateMaskImage(ScanVesselImageInfo info, SsaTaskResult result) { return new SsaColor2Mask(info, result); }
    }
}
