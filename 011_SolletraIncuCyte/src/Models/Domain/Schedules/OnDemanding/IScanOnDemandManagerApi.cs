/*
 * Reports device activity for on-demand scanning through one method.
 */
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
  public interface IScanOnDemandManagerApi
  {
    DeviceActivity DeviceActivity();
  }
}
