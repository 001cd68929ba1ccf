/*
 * Describes the pre-processed color-1 image from the bottom plane of a chemotaxis scan, sourced
 * from the ChemoColor1Bottom scan image. Both the image data and the histogram come from the
 * Color1Bottom entry of a ChemoTaskResult's channel results. Any other result type yields null
 * rather than an error. Tooltips are delegated to ChemoColorTooltip with the plane fixed to
 * "Bottom".
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public class ChemoColor1BottomPreProcImageType : ChemoC1PreProcImageType
    {
        public override JobImageTypeCode TypeCode
            => JobImageTypeCode.ChemoColor1BottomPreProc;

        public override string TopOrBottom
            => "Bottom";

        public override bool IsBottom => true;
        /// <summary>
        /// Export requires factory.Services to implement IChemoImageServices; otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory,
            JobTaskIdentifier i)
            => new ChemoColor1BottomPreProcImage((IChemoImageServices)factory.Services, i);

        public override string FileNameImageTypeComponent
            => "ChemoC1BPreProc";
        public override ScanVesselImageTypeCode MySourceImageTypeCode
            => ScanVesselImageTypeCode.ChemoColor1Bottom;

        /// <summary>
        /// This type carries no object counts, so every call throws and callers must not ask it for
        /// them.
        /// </summary>
        public override int GetPassingObjectCount(JobTaskResult taskResult)
        {
            throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
        }

        #region IAlysJobGreyImageType
        protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result,
            JobType jt, ProcDef pdef)
        {
            // The `as` cast plus the null-conditional chain returns null for a null result or for
            // one that is not a ChemoTaskResult.
            var r = result as ChemoTaskResult;
            return r?.ChannelTaskResults.Color1Bottom.PreProcessedImages;
        }

        #endregion

        #region IColorImageTypeBase

        public override string FormatColorMouseOver(Cube cube, AcquisitionType at,
            DvObjectToolTipInfo tts, int ttChannelID,
            bool isCalTest)
        {
            return new ChemoColorTooltip().
                FormatPreProcColorMouseOver(ChannelType, "Bottom", cube, tts, ttChannelID);
        }
        #endregion

        #region IHistogramImageType
        /// <summary>
        /// Returns the Color1Bottom background-subtracted histogram, with the same null outcome as
        /// the image data for results that are not chemotaxis results.
        /// </summary>
        public override IEnumerable<uint> GetSwellHistogramFromResult(JobTaskResult result)
        {
            var r = result as ChemoTaskResult;
            return r?.ChannelTaskResults.Color1Bottom.BackgroundSubHistogram;
        }
        #endregion
    }
}
