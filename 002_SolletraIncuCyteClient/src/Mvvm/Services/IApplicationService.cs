/*
 * Exposes the running application's executable path and product version.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services
{
    public interface IApplicationService
    {
        string ExecutablePath { get; }
        string ProductVersion { get; }
    }
}
