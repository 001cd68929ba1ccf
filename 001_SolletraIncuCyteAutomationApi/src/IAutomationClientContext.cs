/*
 * Minimal identity of a client session: device descriptor and user name.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public interface IAutomationClientContext
    {
        string DeviceDescriptor { get; }
        string UserName { get; }
    }
}
