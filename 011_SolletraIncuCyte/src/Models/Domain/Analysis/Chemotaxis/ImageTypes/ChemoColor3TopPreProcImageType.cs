/*
 * Describes the background-subtracted (preprocessed) color 3 image on the top plane of a
 * chemotaxis scan. It reads its image list and its histogram from the Color3Top entry of a
 * ChemoTaskResult's channel results, and it returns null for any other result. It formats tooltips
 * through ChemoColorTooltip with the plane label "Top".
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
   public class ChemoColor3TopPreProcImageType : ChemoC3PreProcImageType
   {
      #region overrides

      public override JobImageTypeCode TypeCode => JobImageTypeCode.ChemoColor3TopPreProc;

      public override string TopOrBottom => "Top";
      public override bool IsTop => true;

      /// <summary>
      /// Builds the concrete image object used when the job's images are exported as saved, passing
      /// the identifier on unchanged.
      /// </summary>
      protected override AlysJobImage CreateAlysJobImageForAsSavedExport( IJobImageFactory factory, JobTaskIdentifier i )
      {
         return new ChemoColor3TopPreProcImage( factory.Services, i );
      }

      public override string FileNameImageTypeComponent => "ChemoC3TPreProc";
      public override ScanVesselImageTypeCode MySourceImageTypeCode => ScanVesselImageTypeCode.ChemoColor3Top;
      
      /// <summary>
      /// This image type has no object counts, so any caller that asks for them gets an
      /// UnexpectedCaseException.
      /// </summary>
      public override int GetPassingObjectCount( JobTaskResult taskResult )
      {
         throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
      }

      protected override Fi16ImageList GetBackgroundDataFromResultInternal(
         JobTaskResult result, JobType jt, ProcDef pdef )
      {
         // Only the result's runtime type and its color 3 top channel decide the return value; a
         // null or non-chemotaxis result yields null.
         ChemoTaskResult ctr = result as ChemoTaskResult;

         if( ctr == null ) return null;

         return ctr.ChannelTaskResults.Color3Top.PreProcessedImages;
      }

      public override string FormatColorMouseOver(
        Cube cube,
        Acquisition.AcquisitionType at,
        DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest)
      {
         ChemoColorTooltip ch = new ChemoColorTooltip();

         return ch.FormatPreProcColorMouseOver( ChannelType, "Top", cube, tts, ttChannelID );
      }

      public override IEnumerable<uint> GetSwellHistogramFromResult( JobTaskResult result )
      {
         // The histogram follows the same cast-and-null rule as the background data, so it is
         // returned only for a ChemoTaskResult.
         ChemoTaskResult ctr = result as ChemoTaskResult;

         if( ctr == null ) return null;

         return ctr.ChannelTaskResults.Color3Top.BackgroundSubHistogram;
      }
      #endregion overrides
   }
}
