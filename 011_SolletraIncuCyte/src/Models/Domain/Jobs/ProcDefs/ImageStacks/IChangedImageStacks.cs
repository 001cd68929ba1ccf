/*
 * Raises ImageStacksChanged, with a bool argument, for changes to image stacks.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public interface IChangedImageStacks
    {
        event Action<bool> ImageStacksChanged;
    }
}
