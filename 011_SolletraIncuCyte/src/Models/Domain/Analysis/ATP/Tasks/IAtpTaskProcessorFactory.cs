/*
 * Creates the ATP phase model trainer. The result is IDisposable, so the caller should dispose it.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public interface IAtpTaskProcessorFactory
    {
        IAtpPhaseModelTrainer CreateAtpPhaseModelTrainer();
    }
}
