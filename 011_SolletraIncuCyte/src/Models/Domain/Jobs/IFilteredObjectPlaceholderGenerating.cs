/*
 * An IFilteredObject that can also create a filtered placeholder of type T.
 */
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IFilteredObjectPlaceholderGenerating<T> : IFilteredObject
    {
        T CreateFilteredPlaceholder();
    }
}
