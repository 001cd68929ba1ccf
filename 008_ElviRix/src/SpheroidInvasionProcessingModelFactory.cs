/*
 * Builds a default ProcessingModel for a spheroid invasion definition, an image size and a
 * well-masking flag.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Runtime.InteropServices;

namespace ElviRix
{
    public class SpheroidInvasionProcessingModelFactory
    {
        /// <summary>
        /// U1 marshals wellMasked as a one-byte boolean for interop callers; the body reads none of
        /// the arguments.
        /// </summary>
        public static ProcessingModel create(SphInvEngDef spec, ImageSize size, [MarshalAs(UnmanagedType.U1)] bool wellMasked)
        {
            return new ProcessingModel();
        }
    }
}
