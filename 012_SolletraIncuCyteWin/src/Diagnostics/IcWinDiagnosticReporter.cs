/*
 * Appends a device section to a diagnostic report: two blank lines, then DiagnosticReporter's
 * device details framed by log marker lines, with the screen list supplied as a delegate along
 * with the client assembly version and session identifier.
 */
using System.Text;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.Win.WinOSs;
using Program = Solletra.SolletraConstants.Program;

namespace Solletra.IncuCyte.Win.Diagnostics
{
  public static class IcWinDiagnosticReporter
  {
    public static void AppendDeviceReportFooter(StringBuilder sb, string sessionIdentifier, IAboutDeviceDetails details)
    {
      sb.AppendLine();
      sb.AppendLine();
      sb.AppendLine(Program.LogMarkerLine);
      DiagnosticReporter.AppendDevice(sb, () => SnWinOS.SnScreen.GetAllScreens(), IncuCyteClientAssemblyVersion.GetVersion().ToString(), sessionIdentifier, details, true);
      sb.AppendLine(Program.LogMarkerLine);
    }
  }
}
