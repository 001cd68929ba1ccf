/*
 * Builds warning text for disabling automation mode while the drawer reports the given, not-closed
 * status.
 */
namespace Solletra.IncuCyte.Texts
{
    public class MessageFormatter {
        public string DisableAutomationModeButDrawerNotClosed(string drawerStatus) {
            return " Automation mode was disabled while the drawer was " + drawerStatus +
                ". It is recommended that the drawer be closed before disabling automation mode.";
        }
    }
}
