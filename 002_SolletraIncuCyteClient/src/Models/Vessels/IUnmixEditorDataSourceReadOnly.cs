/*
 * Unmix editor inputs: the editable flag, the two-colour flag and the optics Cube are get-only,
 * while the ColorUnmixes pairs can also be assigned.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Vessels
{
    public interface IUnmixEditorDataSourceReadOnly
    {
        bool Editable { get; }
        bool Collects2Colors { get; }
        Cube Cube { get; }
        IEnumerable<VesselUnmixPair> ColorUnmixes { get; set; }
    }
}
