/*
 * Describes the background-subtracted color-2 image from the top plane of a chemotaxis scan,
 * sourced from the ChemoColor2Top scan image. It is limited to ChemoTopJobType job types and keeps
 * user preferences under the "ChemoTop" suffix. It reports itself as color 2 alone and builds
 * tooltips through ChemoColorTooltip with the plane fixed to "Top".
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public class ChemoColor2TopBackgroundImageType : C2BackgroundImageType
    {
        public override JobImageTypeCode TypeCode
            => JobImageTypeCode.ChemoColor2TopBackground;

        public override string FriendlyName
            => "Chemo Color2 Background Subtracted";

        public override ScanVesselImageTypeCode MySourceImageTypeCode
            => ScanVesselImageTypeCode.ChemoColor2Top;
        /// <summary>
        /// The filter is deferred, so JobType.All is re-scanned each time this sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
            => JobType.All.Where(jt => jt is ChemoTopJobType);
        protected override string UserPrefPrefixSuffix => "ChemoTop";

        #region IColorImageTypeBase
        public override bool IsColor1 => false;
        public override bool IsColor2 => true;
        public override bool IsColor3 => false;

        /// <summary>
        /// No passing-object counts exist for this image, so every call throws.
        /// </summary>
        public override int GetPassingObjectCount(JobTaskResult taskResult)
        {
            throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
        }

        public override string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts,
            int ttChannelID)
        {
            // Resolves ChemoColor2Top to its color image type and takes that type's ChannelType
            // for the tooltip.
            var colorAlysChannelType = MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType;
            return new ChemoColorTooltip().
                FormatBsColorMouseOver(colorAlysChannelType, "Top", cube, tts, ttChannelID);
        }
        #endregion
    }
}
