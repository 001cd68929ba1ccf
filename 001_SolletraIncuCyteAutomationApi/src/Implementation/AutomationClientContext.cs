/*
 * A plain, settable holder for the device descriptor and user name recorded at logon.
 */
namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class AutomationClientContext : IAutomationClientContext
    {
        public string DeviceDescriptor { get; set; }
        public string UserName { get; set; }
    }
}
