/*
 * Builds a default ProcessingModel for an organoid brightfield definition and image size.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace ElviRix
{
    public class OrganoidQCProcessingModelFactory
    {
        public static ProcessingModel create(OrganoidBrightfieldEngDef spec, ImageSize size)
        {
            // Neither argument is read, so each call returns a separate, default-constructed
            // model.
            return new ProcessingModel();
        }
    }
}
