/*
 * On-demand scan start modes: immediate, or delayed by 5, 10 or 15 minutes.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
  public enum ScanOnDemandStartModeCode
  {
      Immediate = 0x0,
      Delay5Min = 0x1,
      Delay10Min = 0x2,
      Delay15Min = 0x3
  }
}
