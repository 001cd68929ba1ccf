using System.ServiceProcess;

namespace Solletra.ServiceProcess
{
    /// <summary>
    /// Brings a service (IIS) to a state, see <see cref="ServiceControllerCommandBase.DoIt"/>.
    /// </summary>
    public interface IIisCommand
    {
        void DoIt(ServiceController sc);
    }
}
