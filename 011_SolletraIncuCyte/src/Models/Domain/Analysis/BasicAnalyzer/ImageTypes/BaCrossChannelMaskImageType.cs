/*
 * Describes the cross-channel object mask of a Basic Analyzer job: its type code, file name part,
 * blender color and channel, how to build the matching BaCrossChannelMask image, and how to
 * describe and count its objects. Objects come from a task result's CrossChannel part in preview,
 * or from the repository's passing cross-channel objects for a stored job. Both sources feed one
 * tooltip builder, which shows only the filtered-out flag and the area, with no intensity or unit
 * text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using VelveVo.Processing;
using SolletraCppLiteAdapters.Processing;

using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes
{
   public class BaCrossChannelMaskImageType : BaColorMaskImageType
   {
      #region CONSTRUCTOR

      public BaCrossChannelMaskImageType()
      {
         // Unlike the C1/C2 masks, the name comes from a fixed constant rather than from a cube
         // color.
         FriendlyName = IncuCyteConstants.AlysJobs.BA.CrossChannelName + " Object Mask";
      }

      #endregion

      #region IJobImageType OVERRIDES

      public override JobImageTypeCode TypeCode
      {
         get { return JobImageTypeCode.CountCrossChannelMask; }
      }

      public override AlysJobImage CreateJobImage(IJobImageFactory factory, JobTaskIdentifier i, CubeColor ccA,
         CubeColor ccB)
      {
         // The cube colors play no part here; the factory's services must be IBaImageServices or
         // the cast throws.
         return new BaCrossChannelMask((IBaImageServices)factory.Services, i);
      }

      #endregion

      #region IBlenderImageType OVERRIDES

      public override string FileNameImageTypeComponent
      {
         get { return "CountXChanLabels"; }
      }

      public override Color BlenderColorDefault
      {
         get { return IncuCyteConstants.CountingCrossChannelMaskImageDefaultColor; }
      }

      public override int BlenderChannelIndex0
      {
         get { return 3; }
      }

      #endregion

      #region AlysJobObjectMaskType OVERRIDES

      public override void FetchAlysPreviewObjectInfo(JobTaskResult result,
                                                      DvAlysJobObjectToolTipInfo inf,
                                                      ProcDef pdef)
      {
         SnAssert.NotNull(inf);

         BaTaskResult btaskres = result as BaTaskResult;
         // Only the CrossChannel part of the task result supplies objects here.
         var obs = btaskres.CrossChannel.ColorObjects;

         AlysPreviewObjectInfoFromData(obs, inf);
      }


      public override void FetchAlysJobObjectInfo(Repositories.Locals.JobRepository jobRepository,
         DvAlysJobObjectToolTipInfo inf,
         ImageStackIdentifierState ident,
         ProcDef pdef,
         Repositories.Locals.Jobs.JobTypeRepository jtRepo)
      {
         SnAssert.NotNull(inf);

         var obs = jobRepository.BA.GetBaPassFilterCrossChannelObjects(ident, true).Objects;

         AlysPreviewObjectInfoFromData(obs, inf);
      }

      private void AlysPreviewObjectInfoFromData(IEnumerable<BasicColorObject> obs,
                                             DvAlysJobObjectToolTipInfo inf)
      {
         // Index validity is judged against the object count, as in the C1/C2 masks.
         var maxIndex = obs.Count();

         foreach (var ob in obs)
         {
            // No unit text is passed, since the cross-channel tooltip carries only area.
            inf.Add(TypeCode, ob.Index, FormatObjectInfoIntoTooltip(ob, maxIndex, string.Empty));
         }
      }

      public override int GetPassingObjectCount(IDvJob job, ScanVesselImageStackIdentifier ident)
      {
         var baJob = job as BaJob;
         // The stored count is the number of cross-channel metrics for that scan time, swell and
         // site, not the number of objects in the label image.
         var collection = baJob.GetCountingCrossChannelMetrics(ident.ScanDateTime, ident.Swell, ident.SwellSite);

         return collection.Count;
      }

      public override int GetPassingObjectCount(JobTaskResult taskResult)
      {
         var baRes = taskResult as BaTaskResult;
         // For a live result the count is likewise taken from the metrics list, not from
         // ColorObjects.
         return baRes.CrossChannel.ColorMetrics.Count;
      }


      private string FormatObjectInfoIntoTooltip(IFilteredObject ob, int maxIndex, string cubeColorUnits)
      {
         BasicColorObject cob = ob as BasicColorObject;
         if (cob == null)
         {
            return "";
         }

         if (cob.Index == 0)
         {
            return BackgroundDescription;
         }
         else if (cob.Index >= maxIndex)
         {
            // Labels past the object count up to this bound read as filtered out; only a higher
            // label reads as outside the well.
            if (Convert.ToUInt32(cob.Index) <= 4294967294u)
            {
               return FilteredOutDescription;
            }
            else
            {
               return OutOfWellDescription;
            }
         }

         string passedDescrip = "";
         if (!ob.Passed)
         {
            passedDescrip = FilteredOutDescription;
         }

         string area = StringExtensions.FormatSafe("  Area: {0} µm²", cob.Area.ToFormattedString());
         // For a passing object passedDescrip is empty, so Trim drops the leading newline and the
         // area line's own indent, and the two-space prefix puts the indent back, giving "  Area:
         // 8 µm²".
         return "  " + String.Join(Environment.NewLine, new string[] { passedDescrip, area }).Trim();
      }



      protected override string GetObjectNameFromContext(IProcDefObjectNameContext context)
      {
         return context.CrossChannelObjectName;
      }

      protected override Fi32ImageList GetLabelsSourceDataFromResultInternal(JobTaskResult result)
      {
         BaTaskResult btaskres = result as BaTaskResult;
         if (btaskres == null)
         {
            // Returns null for a result that is not a BaTaskResult, so callers must cope with
            // missing label data.
            return null;
         }

         return btaskres.CrossChannel.LabelsContext.Images;
      }

      #endregion
   }
}
