/*
 * Gives typed children as a sequence and by integer index, plus an AddChild call.
 */
using System.Collections.Generic;


namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public interface IHaveChildren<TChild>
	{
        IEnumerable<TChild> Children { get; }

        TChild this[int index] { get; }

        void AddChild(TChild child);
    }
}
