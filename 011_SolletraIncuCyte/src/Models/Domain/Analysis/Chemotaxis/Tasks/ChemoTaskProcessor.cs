/*
 * Configuration and per-stack input for chemotaxis task processing. ChemoTaskProcessorConfig
 * extends the standard config with the image size and three colour segment configs, and views its
 * base proc def as a ChemoProcDef to reach the job type and engine def. ChemoTask carries one
 * stack's pore mask and its phase, strength and colour images for both planes, disposes them on an
 * explicit dispose, and creates ChemoTaskResult objects bound to its job type.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
   using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
   using Solletra.IncuCyte.Models.Domain.Images;
   using Solletra.IncuCyte.Models.Domain.Jobs;
   using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
   using System;

   public class ChemoTaskProcessorConfig : StandardAlysTaskProcessorConfig
   {
      /// <summary>
      /// All arguments except the image size and the three colour configs go to the base config.
      /// </summary>
      public ChemoTaskProcessorConfig(IJobVersion aVersion, ChemoProcDef aProcDef, ImageSize imageSize, ColorSegmentChannelConfig aColor1, ColorSegmentChannelConfig aColor2, ColorSegmentChannelConfig aColor3, JobEngineThreadCounts aJobEngineThreadCounts, Int32 aSleepAfterLoadException_ms, String aControllerSerialNumber, String aSystemIdentifier, String aProcDefExportXml)
         : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
      {
         ImageSize = imageSize;

         Color1 = aColor1;
         Color2 = aColor2;
         Color3 = aColor3;
      }

      /// <summary>
      /// Hides the base ProcDef behind a typed view. The constructor takes a ChemoProcDef and hands
      /// it to the base, which is what this cast recovers.
      /// </summary>
      public new ChemoProcDef ProcDef
      {
         get
         {
            return (ChemoProcDef)base.ProcDef;
         }
      }

      /// <summary>
      /// Casts the proc def's job type, and throws InvalidCastException if it is not a
      /// ChemoJobType.
      /// </summary>
      public ChemoJobType JobType
      {
         get
         {
            return (ChemoJobType)ProcDef.JobType;
         }
      }

      public ChemoEngDef EngineDef
      {
         get { return ProcDef.EngineDef; }
      }

      public ImageSize ImageSize { get; }

      public ColorSegmentChannelConfig Color1 { get; private set; }

      public ColorSegmentChannelConfig Color2 { get; private set; }
      
      public ColorSegmentChannelConfig Color3 { get; private set; }
   }

   public class ChemoTask : JobTask
   {
      /// <summary>
      /// Any image may be null, since Dispose skips null ones. aRejectsInjectedImages goes to the
      /// base task.
      /// </summary>
      public ChemoTask(ScanVesselImageStackIdentifier aIdentifier
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoAcquisitionPoreMask aPoreMask
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseTopImage aPhaseTop
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor1TopImage aColor1Top
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor2TopImage aColor2Top
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor3TopImage aColor3Top
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseBottomImage aPhaseBottom
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor1BottomImage aColor1Bottom
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor2BottomImage aColor2Bottom
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor3BottomImage aColor3Bottom
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseTopStrengthImage aPhaseTopStrengthImage
                              , Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseBottomStrengthImage aPhaseBottomStrengthImage
                              , Boolean aRejectsInjectedImages
                              , ChemoJobType jobType)
         : base(aIdentifier, aRejectsInjectedImages)
      {

         PoreMask = aPoreMask;
         PhaseTopStrengthImage = aPhaseTopStrengthImage;
         PhaseBottomStrengthImage = aPhaseBottomStrengthImage;

         PhaseTop = aPhaseTop;
         Color1Top = aColor1Top;
         Color2Top = aColor2Top;
         Color3Top = aColor3Top;

         PhaseBottom = aPhaseBottom;
         Color1Bottom = aColor1Bottom;
         Color2Bottom = aColor2Bottom;
         Color3Bottom = aColor3Bottom;

         JobType = jobType;
      }

      /// <summary>
      /// Handed to each ChemoTaskResult that this task creates.
      /// </summary>
      public ChemoJobType JobType { get; }
      
      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseTopImage PhaseTop { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseTopStrengthImage PhaseTopStrengthImage { get; private set; }
      
      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseBottomStrengthImage PhaseBottomStrengthImage { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor1TopImage Color1Top { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor2TopImage Color2Top { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor3TopImage Color3Top { get; private set; }
     
      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseBottomImage PhaseBottom { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor1BottomImage Color1Bottom { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor2BottomImage Color2Bottom { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoColor3BottomImage Color3Bottom { get; private set; }

      public Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoAcquisitionPoreMask PoreMask { get; private set; }

      /// <summary>
      /// Typed view of the base result. The getter gives null when no result is set and throws
      /// InvalidCastException if the result is of another type.
      /// </summary>
      new public ChemoTaskResult Result
      {
         get
         {
            return (ChemoTaskResult)base.Result;
         }
         set
         {
            base.Result = value;
         }
      }

      /// <summary>
      /// Creates a fresh result on each call, bound to this task's job type, which ChemoTaskResult
      /// asserts is not null.
      /// </summary>
      public override JobTaskResult CreateNewTaskResult()
      {
         return new ChemoTaskResult(JobType);
      }

      /// <summary>
      /// On an explicit dispose, each owned image is disposed and its reference cleared, and the
      /// IsDisposed guard skips this block on a repeat call. When userCalled is false, only the
      /// base runs. The base call always comes last.
      /// </summary>
      protected override void Dispose(Boolean userCalled)
      {
         if (!IsDisposed)
         {
            if (userCalled)
            {
               PoreMask?.Dispose();
               PoreMask = null;

               PhaseTop?.Dispose();
               PhaseTop = null;

               PhaseTopStrengthImage?.Dispose();
               PhaseTopStrengthImage = null;

               PhaseBottomStrengthImage?.Dispose();
               PhaseBottomStrengthImage = null;

               Color1Top?.Dispose();
               Color1Top = null;

               Color2Top?.Dispose();
               Color2Top = null;

               Color3Top?.Dispose();
               Color3Top = null;

               PhaseBottom?.Dispose();
               PhaseBottom = null;

               Color1Bottom?.Dispose();
               Color1Bottom = null;

               Color2Bottom?.Dispose();
               Color2Bottom = null;

               Color3Bottom?.Dispose();
               Color3Bottom = null;
            }
         }

         base.Dispose(userCalled);
      }
   }
}
