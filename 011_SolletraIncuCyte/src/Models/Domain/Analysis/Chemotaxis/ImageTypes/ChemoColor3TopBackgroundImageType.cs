/*
 * Describes the color 3 background-subtracted image for chemotaxis top-plane jobs, building on the
 * shared C3 background image type. It takes its source from the color 3 top scan image. It offers
 * itself only to job types that are ChemoTopJobType, and it stores user preferences under the
 * "ChemoTop" suffix.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public class ChemoColor3TopBackgroundImageType : Domain.Jobs.JobImages.Backgrounds.C3BackgroundImageType
   {
      #region overrides

      public override string FriendlyName => "Chemo Color3 Background Subtracted";
      public override ScanVesselImageTypeCode MySourceImageTypeCode => ScanVesselImageTypeCode.ChemoColor3Top;
      /// <summary>
      /// JobType.All is filtered again on each read, so the result follows whatever job types that
      /// list holds at the time.
      /// </summary>
      public override IEnumerable<JobType> JobTypes => JobType.All.Where( jt => jt is ChemoTopJobType);
      protected override string UserPrefPrefixSuffix => "ChemoTop";
      public override bool IsColor1 => false;
      public override bool IsColor2 => false;
      public override bool IsColor3 => true;

      public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor3TopBackground;

      public override int GetPassingObjectCount(JobTaskResult taskResult)
      {
         throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
      }

      public override string FormatColorMouseOver(
        Cube cube,
        AcquisitionType at,
        DvObjectToolTipInfo tts, int ttChannelID)
      {
         // The channel type is not stored here; it is derived from the source scan image code by
         // mapping that code to its color image type.
         var channelType = MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType;
         ChemoColorTooltip ch = new ChemoColorTooltip();

         return ch.FormatBsColorMouseOver( channelType, "Top", cube, tts, ttChannelID );
      }

      #endregion overrides
   }
}
