/*
 * Declares a single parameterless KeepAlive method with no return value, which implementing types
 * must provide.
 */
namespace Solletra.IncuCyte.Models.Interfaces
{
    public interface IKeepAlive
    {
        void KeepAlive();
    }
}
