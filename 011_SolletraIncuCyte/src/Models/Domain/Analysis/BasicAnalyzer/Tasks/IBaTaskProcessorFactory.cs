/*
 * Factory contract whose one method creates an IBaPhaseModelTrainer.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    public interface IBaTaskProcessorFactory
    {
        IBaPhaseModelTrainer CreateBaPhaseModelTrainer();
    }
}
