/*
 * Trains a phase model for the chemotaxis top analysis. For every stack in the set it opens that
 * stack's pore mask, builds a top analyzer from the engine definition, and hands the analyzer and
 * a selector for each stack's top phase image to the base trainer. The masks stay in a field
 * between Train and TrainOn, so TrainOn only works while a Train call is running. They are
 * disposed when Train ends, whether or not training succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoVio.ChemoAnalysis;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Chemotaxis
{
    /// <summary>
    /// Trains the chemotaxis top definition's phase model on the top analyzer: each stack's top phase
    /// image with the stack's pore mask from the device.
    /// </summary>
    public class ChemoTopPhaseModelTrainer : PhaseModelTrainer<IChemoTopAnalyzer>, IChemoTopPhaseModelTrainer
    {
        private readonly IScanVesselImageServices _services;
        /// <summary>
        /// Holds one mask per stack, in stackSet.Stacks order, and is null until the first Train
        /// call.
        /// </summary>
        private List<ChemoAcquisitionPoreMask> _poreMasks;

        public ChemoTopPhaseModelTrainer(IScanVesselImageServices aScanVesselImageServices)
        {
            _services = aScanVesselImageServices;
        }

        public PhaseModelValues Train(ChemoTopEngDef engineSpec, ImageSize imageSize, IJobVersion jobVersion, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet)
        {
            _poreMasks = stackSet.Stacks.Select(s => new ChemoAcquisitionPoreMask(_services, s.Identifier, IncuCyteConstants.PatientIORetrySpec)).ToList();
            try
            {
                return Train(ChemoAnalyzerFactory.create(engineSpec, imageSize, jobVersion), threadCounts, stackSet, s => s.Images.ChemoPhaseTop());
            }
            finally
            {
                // Runs even when training throws, so the mask resources are released on every
                // path.
                _poreMasks.ForEach(m => m.Dispose());
            }
        }

        protected override PhaseModel TrainOn(IChemoTopAnalyzer engine, List<IImage8uC1Data> phaseImages)
        {
            foreach (var mask in _poreMasks)
            {
                // Every mask must load; the first one that fails stops training and carries its
                // load exception as the inner exception.
                if (!mask.LoadImage())
                {
                    throw new InvalidOperationException("The pore mask of " + mask.Identifier + " could not be loaded for training.", mask.LoadException);
                }
            }
            // Masks go in stack order as 8-bit images alongside the phase images, and the phase
            // model is read from the training result.
            return engine.train(_poreMasks.Select(m => (IImage8uC1Data)m.Image).ToList(), phaseImages).getPhaseModel();
        }

        protected override void TerminateTraining(IChemoTopAnalyzer engine) => engine.terminateTraining();
    }
}
