/*
 * Declares a factory whose single method creates a phase-model trainer for adherent sub-population
 * analysis.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks
{
	public interface IAdherentSubPopTaskProcessorFactory
    {
		IAdherentSubPopPhaseModelTrainer CreateAdherentSubPopPhaseModelTrainer();
	}
}
