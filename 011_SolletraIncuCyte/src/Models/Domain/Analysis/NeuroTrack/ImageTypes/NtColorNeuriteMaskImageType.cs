/*
 * Describes the color-neurite mask image of a NeuroTrack job: its display names, type code, file
 * name part and default blend color, and where its pixels come from. The source image type is
 * looked up from the processing definition's neurite color channel. The mask data is read from the
 * color-neurite channel of a NeuroTrack task result.
 */
using System;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes
{
    public class NtColorNeuriteMaskImageType : NtNeuriteMaskImageType
    {
        public NtColorNeuriteMaskImageType() : base(AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType(), null)
        {
        }

        public override JobImageTypeCode TypeCode
        {
            get { return JobImageTypeCode.NogColorNeuriteMask; }
        }

        public override string FriendlyName
        {
            get { return "Color Neurite Mask"; }
        }

        public override string DisplayName
        {
            get { return "Color Neurite"; }
        }

        /// <summary>
        /// This is the same lookup as in the cell mask type, and the NtProcDef cast throws
        /// InvalidCastException for any other ProcDef type.
        /// </summary>
        public override Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageType GetSourceImageType(Analysis.ProcDefs.ProcDef pd)
        {
            return ((NtProcDef) pd).NeuritesColorChannelType.GetSinglePlaneImageType();
        }

        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
            JobTaskIdentifier i)
        {
            // factory.Services must implement INtImageServices, or this cast throws
            // InvalidCastException.
            return new NtColorNeuriteMask(((INtImageServices) (factory.Services)), i);
        }

        public override string FileNameImageTypeComponent
        {
            get { return "NtCxNeuriteMask"; }
        }

        public override Color BlenderColorDefault
        {
            get { return IncuCyteConstants.NtColorNeuriteMaskImageDefaultColor; }
        }

        protected override Fi8ImageList GetMaskSourceDataFromResultInternal(JobTaskResult result)
        {
            // The as-cast makes any result that is not an NtTaskResult give null here instead of
            // throwing.
            var r = result as NtTaskResult;
            return r == null ? null : r.ChannelTaskResults.ColorNeurite.MaskImages;
        }
    }
}
