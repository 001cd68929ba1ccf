/*
 * Declares the processor contract for adherent sub-population tasks, with no factory interface
 * beside it. Process lists file-not-found, directory-not-found and FreeImage exceptions, so
 * callers should expect missing or unreadable image files to surface as exceptions.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks {

    public interface IAdherentSubPopTaskProcessor : ITaskProcessor {
        AdherentSubPopTaskProcessorConfig Config { get; }

        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.DirectoryNotFoundException"></exception>
        /// <exception cref="FreeImageAPI.FreeImageException"></exception>
        void Process(AdherentSubPopTask t, JobImageTagsSpec tagSpec, OpticsConfig opticsConfig);

        /// <summary>
        /// Separates the objects that failed filtering for the given task.
        /// </summary>
        void SeparateFailFilterObjects(AdherentSubPopTask task);
    }
}
