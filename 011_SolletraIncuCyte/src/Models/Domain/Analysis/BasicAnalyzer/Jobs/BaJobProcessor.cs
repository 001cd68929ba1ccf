/*
 * Runs Basic Analyzer jobs on top of the generic JobProcessor. It builds BaJobTaskSpec objects and
 * turns each into a BaTask using the vessel's cube, C1/C2 unmixing and processing definition. It
 * processes each task with the Basic Analyzer task processor, then saves or fails it. Before
 * saving, failed-filter objects are separated out and the label and background image lists are
 * flipped vertically.
 */
using System;

using Solletra.Drawing;
using Solletra.Drawing.FreeImages;

using VelveVo.Processing;
using SolletraCppLiteAdapters.Processing;

using Newtonsoft.Json;

using Fi8 = System.Byte;
using Fi16 = System.UInt16;
using Fi32 = System.UInt32;

using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals.Jobs;

using SqlStatement = Solletra.Data.Queries.SqlStatement;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
   public class BaJobProcessor : JobProcessor
   {
      #region CONSTRUCTOR

      /// <summary>
      /// The task processor is created up front from the factory, in a mode chosen by the settings'
      /// multithreaded image-set loading flag.
      /// </summary>
      public BaJobProcessor(IJobProcessorServices aServices, IBaTaskProcessorFactory aProcessorFactory,
         int aJobID, User aUser, JobProcessorSettings aSettings)
         : base(Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode.BasicAnalyzer.ToJobType(), aJobID, aServices,
            aProcessorFactory.CreateBaTaskProcessor(CreateTaskProcessorMode(JobProcessorSettings.GetMultiThreadImageSetLoad(aSettings))), aUser,
            aSettings)
      {
      }

      #endregion

      /// <summary>
      /// Hides the base property with a cast, which relies on the constructor having passed in the
      /// processor made by CreateBaTaskProcessor.
      /// </summary>
      protected new IBaTaskProcessor ImageAnalysisTaskProcessor
      {
         get { return (IBaTaskProcessor)base.ImageAnalysisTaskProcessor; }
      }

      /// <summary>
      /// Casts the job's spec to BaJobWideSpec, the type that BaJobWideSpecState produces.
      /// </summary>
      protected new BaJobWideSpec Spec
      {
         get { return (BaJobWideSpec)base.Spec; }
      }

      #region IProcessor OVERRIDES

      protected override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory vesselImageFactory,
         IJobImageFactory jobImageFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages)
      {
         return new BaJobTaskSpec(vesselImageFactory, state, rejectInjectedImages);
      }

      protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
      {
         BaJobTaskSpec ptask = (BaJobTaskSpec)taskSpec;
         return ptask.GetProcessingTask(this.Spec.Vessel.OpticsConfig.Cube, this.Spec.Vessel.C1Unmix,
            this.Spec.Vessel.C2Unmix, this.Spec.ProcDef);
      }

      protected override void ProcessTask(JobTask task)
      {
         BaTask btask = (BaTask)task;

         // The optics configuration is looked up per task by vessel ID, and the tags spec carries
         // the job ID.
         ImageAnalysisTaskProcessor.Process(btask, new JobImageTagsSpec(JobID), Services.GetScanOpticsConfig(btask.Identifier.VesselID));
      }

      protected override void FailTask(JobTask jt, JobTaskStatus s)
      {
         BaTask btask = (BaTask)jt;
         // A failed task gets a fresh result that holds only the status, so nothing it partly
         // computed is kept.
         btask.Result = new BaTaskResult() { Status = s };
      }

      protected override void SaveTaskResults(JobTask jt)
      {
         BaTask btask = (BaTask)jt;

         // Separation runs before the flips and the save, so the saved result reflects the split
         // between passing and failing objects.
         ImageAnalysisTaskProcessor.SeparateFailFilterObjects(btask);

         BaPhaseChannelTaskResult pres = btask.Result.Phase;
         if (pres != null && pres.LabelsContext != null && pres.LabelsContext.Images != null)
         {
            // Phase results flip only their labels; no background is handled for phase here.
            pres.LabelsContext.Images.FlipVertical();
         }


         BaColorChannelTaskResult cres = btask.Result.Color1;
         PrepareToSave(cres);

         BaColorChannelTaskResult cres2 = btask.Result.Color2;
         PrepareToSave(cres2);

         BaColorChannelTaskResult cres3 = btask.Result.CrossChannel;
         PrepareToSave(cres3);

         // Saving comes last, after every label and background list that is present has been
         // flipped.
         Services.SaveTaskResult(Spec.JobID, btask, User);
      }

      private void PrepareToSave(BaColorChannelTaskResult res)
      {
         // A missing result, context or label list is skipped; the background is flipped only when
         // the labels were.
         if (res != null && res.LabelsContext != null && res.LabelsContext.Images != null)
         {
            res.LabelsContext.Images.FlipVertical();
            if (res.Background != null)
            {
               res.Background.Images.FlipVertical();
            }
         }
      }

      #endregion
   }
}
