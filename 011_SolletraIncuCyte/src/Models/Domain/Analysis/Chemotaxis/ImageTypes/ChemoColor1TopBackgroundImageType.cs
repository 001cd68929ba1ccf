/*
 * Describes the background-subtracted color-1 image from the top plane of a chemotaxis scan,
 * sourced from the ChemoColor1Top scan image. It applies only to job types that are
 * ChemoTopJobType and stores user preferences under a "ChemoTop" suffix. It flags itself as color
 * 1 alone and formats tooltips with the plane fixed to "Top".
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public class ChemoColor1TopBackgroundImageType : C1BackgroundImageType
    {
        public override JobImageTypeCode TypeCode
            => JobImageTypeCode.ChemoColor1TopBackground;

        public override string FriendlyName
            => "Chemo Color1 Background Subtracted";

        public override ScanVesselImageTypeCode MySourceImageTypeCode
            => ScanVesselImageTypeCode.ChemoColor1Top;

        /// <summary>
        /// Where is deferred, so JobType.All is filtered afresh each time the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
            => JobType.All.Where(jt => jt is ChemoTopJobType);

        protected override string UserPrefPrefixSuffix => "ChemoTop";

        /// <summary>
        /// Background images carry no passing-object counts, so every call throws.
        /// </summary>
        public override int GetPassingObjectCount(JobTaskResult taskResult)
        {
            throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
        }

        #region IColorImageTypeBase
        public override bool IsColor1 => true;
        public override bool IsColor2 => false;
        public override bool IsColor3 => false;

        public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts,
            int ttChannelID)
        {
            // The channel type is derived from the source code: ChemoColor1Top maps to its color
            // image type code, then to that color image type, and its ChannelType is used.
            var colorAlysChannelType = MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType;
            return new ChemoColorTooltip().
                FormatBsColorMouseOver(colorAlysChannelType, "Top", cube, tts, ttChannelID);
        }
        #endregion
    }
}
