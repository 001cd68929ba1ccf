/*
 * Runs an analysis job in preview mode over a set of image stacks and reports progress, per-stack
 * results, cancellation and errors through events. The constructor creates a task processor for
 * the subclass's JobType in preview mode and forwards its processing exceptions. Preview builds a
 * TaskProcessorConfig, clears earlier results, optionally trains a phase model on a background
 * task while polling for cancellation, configures the processor before or after training as the
 * subclass chooses, then hands each stack to the abstract PreviewStack. Subclasses record results
 * with Add and announce them with OnPreviewTaskCompleted; setting Cancelled stops training and the
 * stack loop.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
   public abstract class JobPreviewer : DisposableBase
   {
      protected JobPreviewer(ITaskProcessorFactory aProcessorFactory, IPreviewerServices aPreviewerServices, IJobImageFactory aImageFactory)
      {
         SnAssert.NotNull(aProcessorFactory, aPreviewerServices, aImageFactory);
         // JobType is abstract and is read here during base construction, before the derived
         // constructor body runs, so overrides must not depend on state the derived constructor
         // sets.
         TaskProcessor = aProcessorFactory.CreateTaskProcessor(this.JobType, new PreviewTaskProcessorMode());
         TaskProcessor.ProcessingException += new EventHandler<JobTaskExceptionArgs>(_TaskProcessor_ProcessingException);
         Services = aPreviewerServices;
         ImageFactory = aImageFactory;
      }

      /// <summary>
      /// Null until ClearPreviewResults first runs; Preview calls it before any PreviewStack, so
      /// Add works only after that point.
      /// </summary>
      private List<PreviewResult> _PreviewedResults;

      public abstract JobType JobType { get; }
      public TaskProcessorConfig Config { get; private set; }

      private IcNotExpectedFunctionalityException GetPhaseModelUnexpectedException()
      {
         return new IcNotExpectedFunctionalityException("This Job Type requires a phase model; override this method in child Previewer type");
      }

      protected virtual PhaseModel GetPhaseModel()
      {
         throw GetPhaseModelUnexpectedException();
      }

      protected virtual PhaseModelValues Train()
      {
         throw GetPhaseModelUnexpectedException();
      }

      protected virtual void TerminateTraining()
      {
         throw GetPhaseModelUnexpectedException();
      }

      protected virtual void LoadTrainedValues(IJobVersion aTrainerVersion, PhaseModelValues vals)
      {
         throw GetPhaseModelUnexpectedException();
      }

      public bool Cancelled { get; set; }

      /// <summary>
      /// Subclasses return true when their engine needs the configuration before training; Preview
      /// then configures up front instead of afterwards, and configures once either way.
      /// </summary>
      protected virtual bool ConfigureTaskProcessorBeforeTraining
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Runs Train on the worker task and returns either its values or the exception it threw, so
      /// the failure can be rethrown on the thread that called Preview instead of staying inside
      /// the task.
      /// </summary>
      private Tuple<Models.Domain.Analysis.ProcDefs.PhaseModelValues, Exception> TrainTryCaught()
      {
         Tuple<Models.Domain.Analysis.ProcDefs.PhaseModelValues, Exception> voc = null;
         Models.Domain.Analysis.ProcDefs.PhaseModelValues vals = null;
         Exception e = null;

         try
         {
            vals = Train();
         }
         catch (Exception x)
         {
            e = x;
         }

         voc = new Tuple<Analysis.ProcDefs.PhaseModelValues, Exception>(vals, e);

         return voc;
      }

      public void Preview(IJobVersion selectedEngineVersion, ProcDef procDef, ProcDefImageStackSet sset, bool forceTrain)
      {

         SnAssert.NotNull(procDef, sset);

         TaskProcessor.ProcessingProgressChanged += TaskProcessor_ProcessingStatusChanged;

         // sset must hold at least one stack, because GetConfig reads the vessel ID from the first
         // stack.
         Config = GetConfig(selectedEngineVersion, procDef, sset);
         ImageStackSet = sset;

         ClearPreviewResults(ImageStackSet);

         //change sequence...engine requires config set before running train
         if (ConfigureTaskProcessorBeforeTraining)
         {
            TaskProcessor.Configure(Config);
         }

         // Training applies only when the job type supports it and the proc def analyzes phase; it
         // then runs when no trained values exist yet or forceTrain is set.
         if (Config.ProcDef.JobType.SupportsPhaseTraining && Config.ProcDef.AnalyzesPhase)
         {
            if (GetPhaseModel().Values == null | forceTrain)
            {
               OnProcessingProgressChanged("Training Phase Model.", true);

               Tuple<Models.Domain.Analysis.ProcDefs.PhaseModelValues, Exception> result = null;
               // Training runs on a separate task while this thread polls every 50 ms; while
               // Cancelled is set, each poll calls TerminateTraining so the subclass can stop the
               // engine, and the loop still waits until the task ends.
               var trainT = Task.Factory.StartNew(() => result = TrainTryCaught()); ;
               while (!trainT.IsCompleted)
               {
                  System.Threading.Thread.Sleep(50);
                  if (this.Cancelled)
                  {
                     TerminateTraining();
                  }

               }

               // A cancelled training raises PreviewCancelled and skips configuring and
               // previewing.
               if (this.Cancelled)
               {
                  OnPreviewCancelled(ImageStackSet);
                  return;
               }

               // The task assigns result before it completes, so after the loop Item2 holds any
               // exception from Train, rethrown here.
               if (result?.Item2 != null)
               {
                  throw result.Item2;
               }

               Models.Domain.Analysis.ProcDefs.PhaseModelValues vals = result.Item1;
               IJobVersion associatedTrainerEngineVersion = Config.Version;


               LoadTrainedValues(associatedTrainerEngineVersion, vals);
            }

         }

         if (!ConfigureTaskProcessorBeforeTraining)
         {
            TaskProcessor.Configure(Config);
         }

         // Cancelled is checked here only between stacks, so a stack already handed to
         // PreviewStack is not interrupted by this loop.
         foreach (var stack in ImageStackSet.Stacks)
         {
            if (this.Cancelled)
            {
               break;
            }
            PreviewStack(stack);
         }

         // Unsubscribes and clears the engine whether the loop ran to the end or stopped for
         // cancellation, then raises exactly one of PreviewCancelled or PreviewCompleted.
         TaskProcessor.ProcessingProgressChanged -= TaskProcessor_ProcessingStatusChanged;

         TaskProcessor.ClearEngine();
         if (Cancelled)
         {
            OnPreviewCancelled(ImageStackSet);
            return;
         }
         OnPreviewCompleted();
      }

      protected void TaskProcessor_ProcessingStatusChanged(string status)
      {
         OnProcessingProgressChanged(status, false);
      }

      private TaskProcessorConfig GetConfig(IJobVersion version, ProcDef pd, ProcDefImageStackSet sset)
      {
         // First throws on an empty stack set, and only the first stack's vessel ID is used to
         // configure the whole set.
         int vesselID = sset.Stacks.First().Identifier.VesselID;
         ProcDefImageStackVessel svessel = Services.GetProcDefImageStackVessel(vesselID, pd.Magnification.TypeCode);

         Models.Devices.Optics.Objective objective = Services.GetObjective(pd.Magnification);
         Models.Domain.Acquisition.AcquisitionType acqT = svessel.AcquisitionType;
         bool wideMode = svessel.DataVessel.WideMode;
         var rule = svessel.VesselType;

         TaskProcessorConfig p = pd.JobType.Factory.CreateTaskProcessorConfig(pd, objective, rule, acqT, version, sset.ImageSize, wideMode, 1, sset.WellMasked, new JobEngineThreadCounts(), 0, "N/A", "N/A", "N/A");
         return p;
      }

      protected override void Dispose(bool userCalled)
      {
         // Managed cleanup runs only when called from Dispose: results are cleared for the current
         // set and the task processor is disposed and set to null.
         if (!IsDisposed)
         {
            if (userCalled)
            {
               ClearPreviewResults(ImageStackSet);

               if (TaskProcessor != null)
               {
                  TaskProcessor.Dispose();
                  TaskProcessor = null;
               }
            }
         }
         base.Dispose(userCalled);
      }

      protected ITaskProcessor TaskProcessor { get; private set; }

      protected IPreviewerServices Services { get; }

      protected IJobImageFactory ImageFactory { get; }

      public ProcDefImageStackSet ImageStackSet { get; protected set; }

      protected void Add(PreviewResult r)
      {
         _PreviewedResults.Add(r);
      }

      public IEnumerable<PreviewResult> PreviewResults => _PreviewedResults;

      protected void ClearPreviewResults(ProcDefImageStackSet stackSet)
      {
         // Subscribers are told of the clear before CleanUpResults runs, while the old results are
         // still in the list.
         BeginPreviewResultsClear(stackSet);

         if (_PreviewedResults == null)
         {
            _PreviewedResults = new List<PreviewResult>();
         }

         _PreviewedResults.CleanUpResults(stackSet);
      }

      protected abstract void PreviewStack(ProcDefImageStack stack);

      public event EventHandler<ProcDefPreviewEventArgs> ProcessingProgressChanged;
      public event Action<ProcDefImageStackSet> BeginPreviewResultsClear = a => { };

      protected void OnProcessingProgressChanged(string message, bool training = false)
      {
         if (ProcessingProgressChanged != null)
         {
            ProcessingProgressChanged(this, new ProcDefPreviewEventArgs(message, training));
         }
      }

      public event EventHandler<PreviewResultEventArgs> PreviewTaskCompleted;

      protected void OnPreviewTaskCompleted(PreviewResult s)
      {
         if (PreviewTaskCompleted != null)
         {
            PreviewTaskCompleted(this, new PreviewResultEventArgs(s));
         }
      }

      public event EventHandler PreviewCompleted;

      protected void OnPreviewCompleted()
      {
         if (PreviewCompleted != null)
         {
            PreviewCompleted(this, new EventArgs());
         }
      }

      public event EventHandler<PreviewCancelledEventArgs> PreviewCancelled;

      protected void OnPreviewCancelled(ProcDefImageStackSet imageStack)
      {
         if (PreviewCancelled != null)
         {
            PreviewCancelledEventArgs jeac = new PreviewCancelledEventArgs();
            jeac.ImageStack = imageStack;
            PreviewCancelled(this, jeac);
         }
      }

      public event EventHandler<JobTaskExceptionArgs> ProcessingException;

      protected virtual void OnProcessingException(JobTaskExceptionArgs e)
      {
         // Copies the delegate before the null check so an unsubscribe between check and call
         // cannot leave it null.
         EventHandler<JobTaskExceptionArgs> handler = ProcessingException;
         if (handler != null) handler(this, e);
      }

      private void _TaskProcessor_ProcessingException(object sender, JobTaskExceptionArgs e)
      {
         OnProcessingException(e);
      }
   }
}
