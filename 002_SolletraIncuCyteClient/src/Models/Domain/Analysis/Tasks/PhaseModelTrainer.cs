using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks
{
    /// <summary>
    /// Phase-model training as the trainers and the training task processors do it: the phase image
    /// of each stack of the definition's set goes to the engine, and the model it trained on them is
    /// the answer.
    /// </summary>
    public static class PhaseModelTraining
    {
        public static PhaseModelValues Train(ProcDefImageStackSet stackSet, Func<bool> terminated, Func<List<IImage8uC1Data>, PhaseModel> train,
            Func<ProcDefImageStack, IPhaseContrastImage> phaseImageOf = null)
        {
            var images = new List<IPhaseContrastImage>();
            try
            {
                foreach (var stack in stackSet.Stacks)
                {
                    var image = phaseImageOf != null ? phaseImageOf(stack) : stack.Images.PhaseSinglePlane();
                    if (image == null || !image.LoadImage())
                    {
                        throw new InvalidOperationException("The phase image of " + stack.Identifier + " could not be loaded for training.", image?.LoadException);
                    }
                    images.Add(image);
                }
                if (terminated())
                {
                    throw new OperationCanceledException("Phase model training was terminated.");
                }
                return train(images.Select(i => (IImage8uC1Data)i.Image).ToList())?.Values;
            }
            finally
            {
                images.ForEach(i => i.ClearPayload());
            }
        }
    }

    /// <summary>
    /// What the phase-model trainers share: a new engine of the job type, set to the thread counts,
    /// trains on the definition's phase images and is freed afterwards.
    /// </summary>
    public abstract class PhaseModelTrainer<TEngine> : DisposableBase where TEngine : class, IJobEngine
    {
        private volatile bool _terminated;
        private TEngine _engine;

        protected abstract PhaseModel TrainOn(TEngine engine, List<IImage8uC1Data> phaseImages);

        protected abstract void TerminateTraining(TEngine engine);

        protected PhaseModelValues Train(TEngine engine, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet,
            Func<ProcDefImageStack, IPhaseContrastImage> phaseImageOf = null)
        {
            try
            {
                _engine = engine;
                if (threadCounts.IppThreadCounts.HasValue && threadCounts.MklThreadCounts.HasValue && threadCounts.OmpThreadCounts.HasValue)
                {
                    engine.SetNumThreads(threadCounts.IppThreadCounts.Value, threadCounts.MklThreadCounts.Value, threadCounts.OmpThreadCounts.Value);
                }
                return PhaseModelTraining.Train(stackSet, () => _terminated, images => TrainOn(engine, images), phaseImageOf);
            }
            finally
            {
                _engine = null;
                engine.Dispose();
            }
        }

        public void TerminateTraining()
        {
            _terminated = true;
            var engine = _engine;
            if (engine != null)
            {
                TerminateTraining(engine);
            }
        }
    }
}
