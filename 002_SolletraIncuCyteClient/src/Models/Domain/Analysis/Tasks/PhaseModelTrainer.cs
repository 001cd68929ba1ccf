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
    /// What the phase-model trainers share: the phase image of each stack of the definition's set goes
    /// to a new engine of the job type, and the model it trained on them is the answer.
    /// </summary>
    public abstract class PhaseModelTrainer<TEngine> : DisposableBase where TEngine : class, IJobEngine
    {
        private volatile bool _terminated;
        private TEngine _engine;

        protected abstract void TrainOn(TEngine engine, List<IImage8uC1Data> phaseImages);

        protected abstract PhaseModel GetPhaseModel(TEngine engine);

        protected abstract void TerminateTraining(TEngine engine);

        protected PhaseModelValues Train(TEngine engine, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet)
        {
            var images = new List<IPhaseContrastImage>();
            try
            {
                _engine = engine;
                if (threadCounts.IppThreadCounts.HasValue && threadCounts.MklThreadCounts.HasValue && threadCounts.OmpThreadCounts.HasValue)
                {
                    engine.SetNumThreads(threadCounts.IppThreadCounts.Value, threadCounts.MklThreadCounts.Value, threadCounts.OmpThreadCounts.Value);
                }
                foreach (var stack in stackSet.Stacks)
                {
                    var image = stack.Images.PhaseSinglePlane();
                    if (image == null || !image.LoadImage())
                    {
                        throw new InvalidOperationException("The phase image of " + stack.Identifier + " could not be loaded for training.", image?.LoadException);
                    }
                    images.Add(image);
                }
                if (_terminated)
                {
                    throw new OperationCanceledException("Phase model training was terminated.");
                }
                TrainOn(engine, images.Select(i => (IImage8uC1Data)i.Image).ToList());
                return GetPhaseModel(engine)?.Values;
            }
            finally
            {
                _engine = null;
                engine.Dispose();
                images.ForEach(i => i.ClearPayload());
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
