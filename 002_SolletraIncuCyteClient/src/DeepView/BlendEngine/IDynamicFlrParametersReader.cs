using Solletra.IncuCyte.Client.DeepView.BlendedImages;
using Solletra.Models;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.DeepView.BlendEngine
{
    /// <summary>
    /// This interface provides possibility for IncuCyte to provide color parameters from device.
    /// </summary>
    public interface IDynamicFlrParametersReader
    {
        /// <summary>
        /// IncuCyte gets FlrParameters required for FLR images blending and local threshold detection.
        /// </summary>
        /// <param name="flrParameters">Need to save FLR parameters (<see cref="FlrParameters"/>  in collection.</param>
        /// <param name="flrImagePaths">FLR images located on WebServer. OPTIONAl.</param>
        void InitializeFlrParameters(ICollection<FlrParameters> flrParameters, IEnumerable<Keyed<string>> flrImagePaths);
    }
}
