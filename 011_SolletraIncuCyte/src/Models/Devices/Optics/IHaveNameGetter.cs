/*
 * Anything that exposes a read-only Name string.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public interface IHaveNameGetter
    {
        string Name { get; }
    }
}
