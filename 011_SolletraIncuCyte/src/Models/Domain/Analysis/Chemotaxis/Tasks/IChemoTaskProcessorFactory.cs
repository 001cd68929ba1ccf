/*
 * Factory for chemotaxis top-plane phase model trainers, each created against given
 * IScanVesselImageServices.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public interface IChemoTaskProcessorFactory
    {
        IChemoTopPhaseModelTrainer CreateChemoTopPhaseModelTrainer( IScanVesselImageServices aScanVesselImageServices );
    }
}
