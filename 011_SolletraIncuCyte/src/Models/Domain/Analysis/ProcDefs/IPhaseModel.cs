/*
 * Loads trained phase-model values with a keep-out of 125 pixels unless another is given, clears
 * them, and reports null values.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public interface IPhaseModel
    {
        void LoadTrainedValues( PhaseModelValues vals, int processingKeepoutBiased_pixels = 125 );

        void ClearValues();

        bool HasNullValues { get; }
    }
}
