/*
 * Runs the shared library initialization first, then applies this program's settings: the support
 * email and the file-browsing default directories and excluded drives. Failures in the second step
 * are traced and swallowed so startup continues; failures in the first step propagate.
 */
using System;
using Solletra.IO;

namespace Solletra.IncuCyte
{
    public static class IncuCyteInitializer
    {
        public static void Initialize3rdParty()
        {
            SolletraInitializer.Initialize3rdParty();

            Initialize3rdPartyInitCalls();
        }

        private static void Initialize3rdPartyInitCalls()
        {
            try
            {
                // Any exception here is written to the trace and not rethrown, so some settings
                // may be left at their earlier values.
                Initialize3rdPartyInitCallsSecured();
            }
            catch (System.Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private static void Initialize3rdPartyInitCallsSecured()
        {

            SolletraConstants.Program.SupportEmail = "product.support@vendor.example";

            // The browsing defaults and excluded drive lists come from the program's constants.
            SnIO.DirectoryAndFileBrowsing.DefaultInputDirectory = IncuCyteConstants.DirectoryAndFileBrowsing.DefaultInputDirectory;
            SnIO.DirectoryAndFileBrowsing.DefaultOutputDirectory = IncuCyteConstants.DirectoryAndFileBrowsing.DefaultOutputDirectory;
            SnIO.DirectoryAndFileBrowsing.ExcludedInputDriveNames = IncuCyteConstants.ZoomConsoleMode.ExcludedInputDriveNames;
            SnIO.DirectoryAndFileBrowsing.ExcludedOutputDriveNames = IncuCyteConstants.ZoomConsoleMode.ExcludedOutputDriveNames;

        }
    }
}
