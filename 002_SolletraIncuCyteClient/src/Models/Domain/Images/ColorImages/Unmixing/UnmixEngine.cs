using MivoVio.Drawing;

namespace Solletra.IncuCyte.Client.Models.Domain.Images.ColorImages.Unmixing
{
    /// <summary>
    /// The client's unmix engine is the analysis library's unmix-correction interop.
    /// </summary>
    public class UnmixEngine : UnmixCorrectionInterop
    {
    }
}
