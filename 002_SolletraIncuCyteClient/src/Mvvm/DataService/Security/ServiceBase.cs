/*
 * Empty abstract root for the data services; it holds no state.
 */
namespace Solletra.IncuCyte.Client.Mvvm.DataService.Security
{
    public abstract class ServiceBase
    {
        protected ServiceBase()
        {
        }
    }
}
