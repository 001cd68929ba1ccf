/*
 * Task processor that can train on an image stack set to produce phase model values and can
 * terminate that training; IDisposable already comes through ITaskProcessor.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface ITaskProcessorWithTraining : ITaskProcessor, IDisposable
    {
        PhaseModelValues Train(ProcDefImageStackSet set);
        void TerminateTraining();
    }
}
