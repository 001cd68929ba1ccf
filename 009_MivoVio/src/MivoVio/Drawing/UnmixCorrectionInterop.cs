using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace MivoVio.Drawing
{
    /// <summary>	A dll interop unmix engine. </summary>
	public class UnmixCorrectionInterop : IUnmixEngine
    {
        /// <summary>
        /// Nothing is set up here; construction allocates no native state.
        /// </summary>
        public UnmixCorrectionInterop()
        {
        }
    }
}
