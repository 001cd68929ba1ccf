/*
 * Read-only pore mask view: 8-bit gray image, loaded flag, image type and default blend color.
 */
using System.Drawing;

using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public interface IChemoPoreMask
    {
        Fi8Gray Image { get; }

        bool IsLoaded { get; }

        IImageType ImageType { get; }

        Color BlenderColorDefault { get; }
    }
}
