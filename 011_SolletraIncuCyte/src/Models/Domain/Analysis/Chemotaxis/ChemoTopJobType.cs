/*
 * Top-only chemotaxis job type, which fills in ChemoJobType's abstract members so that analysis
 * stays on the top plane. IncludeBottom is false, so the base class's image-type lists leave out
 * every bottom type, and SupportedPlanes yields only the top plane. Version lists and retraining
 * checks go to the ChemotaxisTop entry of VersionRepository. Background data and histograms are
 * read from the top-plane colour results of a ChemoTaskResult, chosen by the colour of the image
 * type.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
   using Solletra.Drawing.DataBackedImages;
   using Solletra.IncuCyte.Models.Devices.BuildTypes;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
   using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
   using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
   using Solletra.IncuCyte.Models.Domain.Images;
   using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
   using Solletra.IncuCyte.Models.Domain.Jobs;
   using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
   using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
   using Solletra.IncuCyte.Models.Domain.Planes;
   using Solletra.IncuCyte.Models.Domain.Users;
   using VelveVo.Processing;
   using System;
   using System.Collections.Generic;
   using System.Linq;

   public class ChemoTopJobType : ChemoJobType
   {
      /// <inheritdoc/>
      public override JobTypeCode TypeCode
      {
         get { return JobTypeCode.ChemotaxisTop; }
      }

      /// <inheritdoc/>
      protected override string JobSubTypeDescription
      {
         get { return "(Top Only)"; }
      }

      /// <inheritdoc/>
      public override string DebugName
      {
         get { return "ChemoT"; }
      }

      /// <inheritdoc/>
      public override string BehavioralDescription
      {
         get { return "Quantify the dynamics of chemotactic migration of non-adherent cells on a single surface."; }
      }

      /// <inheritdoc/>
      public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, ImageChannelSelections channelSelection, BuildType buildType)
      {
         // The channel selection passed in is not forwarded; the proc def is built from the stack
         // set, name, user and build type alone.
         return new ChemoTopProcDef(stackSet, procDefName, user, buildType);
      }

      /// <inheritdoc/>
      public override IEnumerable<IJobVersion> EngineVersions
      {
         // Maps each supported version through Convert; the query is lazy, so it runs again on
         // each enumeration.
         get { return VersionRepository.ChemotaxisTop.SupportedVersions.Select(jv => Convert(jv)); }
      }

      /// <inheritdoc/>
      public override bool IsRetrainingRequired(Int32 trainedVersionID, Int32 versionID)
      {
         // The System prefix is needed because Convert in this class means the version mapping
         // above. Both IDs are narrowed to UInt16, and ToUInt16 throws OverflowException for a
         // negative value or one above 65535.
         return VersionRepository.ChemotaxisTop.IsRetrainingRequired(System.Convert.ToUInt16(trainedVersionID), System.Convert.ToUInt16(versionID));
      }

      /// <inheritdoc />
      public override Boolean IncludeBottom
      {
         get { return false; }
      }

      /// <inheritdoc/>
      public override IEnumerable<IIncuCyteImage> GetMyImages(IEnumerable<IIncuCyteImage> images)
      {
         return images.AllChemoTopImages();
      }

      /// <inheritdoc/>
      public override Boolean HasPreProcImages
      {
         // Consistent with the base CreateJobImageTypes, which yields pre-proc types only under
         // IncludeBottom, and that is false here.
         get { return false; }
      }

      /// <inheritdoc/>
      public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
      {
         return new ChemoTopPreviewer(pServices, tpFactory, jiFactory, sviServices);
      }

      /// <inheritdoc/>
      public override ChemoProcDef CreateChemoProcDef(ChemoProcDefState val, IScanVesselImageFactory aScanVesselImageFactory)
      {
         return new ChemoTopProcDef(val, aScanVesselImageFactory);
      }

      /// <inheritdoc />
      public override Boolean SupportsPhaseTraining
      {
         get { return true; }
      }

      /// <inheritdoc/>
      public override Int32? PhaseThreshold1
      {
         // Neither a phase threshold nor a hysteresis factor is fixed for this sub-type, so
         // callers must handle null.
         get { return null; }
      }

      /// <inheritdoc/>
      public override Int32? HysteresisFactor
      {
         get { return null; }
      }

      /// <inheritdoc/>
      public override PhaseModelType DefaultPhaseModelType
      {
         get { return IncuCyteConstants.Analysis.ProcDefs.Chemo.ChemoTop.Defaults.PhaseModelType; }
      }

      /// <inheritdoc />
      public override Boolean IsTopHatAvailable
      {
         get { return true; }
      }

      /// <inheritdoc />
      public override Boolean IsValidJobType(IEnumerable<JobType> validJobTypes)
      {
         // Uses Contains, so the answer follows JobType's equality over the given list.
         return validJobTypes.Contains(this);
      }

      /// <inheritdoc />
      public override IHistogramImageType CreateC1TopHistogramImageType()
      {
         // Each histogram type reuses the top background image type of the same colour that
         // CreateBsImageTypes yields.
         return new ImageTypes.ChemoColor1TopBackgroundImageType();
      }

      /// <inheritdoc />
      public override IHistogramImageType CreateC2TopHistogramImageType()
      {
         return new ImageTypes.ChemoColor2TopBackgroundImageType();
      }

      /// <inheritdoc />
      public override IHistogramImageType CreateC3TopHistogramImageType()
      {
         return new ImageTypes.ChemoColor3TopBackgroundImageType();
      }

      /// <inheritdoc />
      public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
      {
         // Any result that is not a ChemoTaskResult, including null, gives null. Otherwise the
         // colour is tested in C1, C2, C3 order and that colour's top background is returned; an
         // image type with no colour flag throws UnexpectedCaseException. pdef is not used.
         var chemoTaskResult = result as ChemoTaskResult;
         if (chemoTaskResult == null)
         {
            return null;
         }

         if (imageType.IsColor1)
         {
            return chemoTaskResult.ChannelTaskResults.Color1Top.Background;
         }

         if (imageType.IsColor2)
         {
            return chemoTaskResult.ChannelTaskResults.Color2Top.Background;
         }

         if (imageType.IsColor3)
         {
            return chemoTaskResult.ChannelTaskResults.Color3Top.Background;
         }

         throw new UnexpectedCaseException("Unknown background image type");
      }

      /// <inheritdoc />
      public override List<UInt32> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
      {
         // Same selection and failure rules as GetBackgroundDataFromResult, but it returns the
         // colour's top BackgroundSubHistogram list.
         var chemoTaskResult = result as ChemoTaskResult;
         if (chemoTaskResult == null)
         {
            return null;
         }

         if (colorBackgroundImageType.IsColor1)
         {
            return chemoTaskResult.ChannelTaskResults.Color1Top.BackgroundSubHistogram;
         }

         if (colorBackgroundImageType.IsColor2)
         {
            return chemoTaskResult.ChannelTaskResults.Color2Top.BackgroundSubHistogram;
         }

         if (colorBackgroundImageType.IsColor3)
         {
            return chemoTaskResult.ChannelTaskResults.Color3Top.BackgroundSubHistogram;
         }

         throw new UnexpectedCaseException("Unknown background image type");
      }

      /// <inheritdoc />
      public override Boolean IsDualPlaneAnalysis
      {
         get { return false; }
      }

      /// <inheritdoc />
      public override Boolean ContributesArchivingTableDefUnions
      {
         get { return false; }
      }

      /// <inheritdoc />
      public override IEnumerable<IcPlane> SupportedPlanes
      {
         get
         {
            // Yields only the top plane, matching IncludeBottom being false.
            yield return IcPlaneCode.Top.ToIcPlane();
         }
      }

      /// <inheritdoc />
      public override JobTypeFactory Factory
      {
         get
         {
            // Each read returns a new factory instance.
            return new ChemoTopFactory();
         }
      }
   }
}
