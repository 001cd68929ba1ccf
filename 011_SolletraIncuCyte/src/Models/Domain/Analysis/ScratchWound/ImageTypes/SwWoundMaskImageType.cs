/*
 * Describes the scratch-wound mask image type: it sits on the phase channel, comes from phase
 * single-plane scans, and supplies its type code, names, file-name part and default blend color.
 * For as-saved export it builds a SwWoundMaskImage from the factory's services.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes
{
    public class SwWoundMaskImageType : SwMaskImageType
    {
        /// <summary>
        /// Binds the mask to the phase analysis channel and to the phase single-plane source image
        /// type.
        /// </summary>
        public SwWoundMaskImageType() : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType()) { }

        public override JobImageTypeCode TypeCode
        {
            get { return JobImageTypeCode.SwWoundMask; }
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
        {
            // The cast throws InvalidCastException if the factory's Services is not an
            // ISwImageServices.
            return new SwWoundMaskImage((ISwImageServices)factory.Services, i);
        }

        public override string FriendlyName
        {
            get { return "Scratch Wound Mask"; }
        }

        public override string DisplayName
        {
            get { return "Scratch Wound"; }
        }

        /// <summary>
        /// Short token used in file names for this image type.
        /// </summary>
        public override string FileNameImageTypeComponent
        {
            get { return "SwMask"; }
        }

        public override Color BlenderColorDefault
        {
            get { return IncuCyteConstants.SwMaskImageDefaultColor; }
        }
    }
}
