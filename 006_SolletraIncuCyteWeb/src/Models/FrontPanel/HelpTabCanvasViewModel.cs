/*
 * Defines help-tab constants for the front panel: a fixed message shown when no test results can
 * be displayed, and enums for lens type, RAID status and test result status with explicit integer
 * values.
 */
namespace Solletra.IncuCyte.Web.Models.FrontPanel
{
    public static class FrontPanelConstants
    {

        public const string NoTestResults =
            "No test results can be displayed here.\n\nUse the IncuCyte GUI to view the results" +
            " of the last test.";
    }

    public enum LenseType
    {
        Turret = 0,
        FourX = 1,
        TenX = 2,
        TwentyX = 3
    }

    public enum RaidStatus
    {
        Optimal = 0,
        SubOptimal = 1,
        Fail = 2
    }

    public enum TestResultStatus
    {
        Pass = 0,
        Fail = 1,
        NotAvailable = 2
    }

}
