using System;

namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// A part of a definition editor (segmentation, refinement or slider control) that tells its
    /// container each time the user changes the definition.
    /// </summary>
    public interface IProcDefChanged
    {
        event Action ProcDefChanged;
    }
}
