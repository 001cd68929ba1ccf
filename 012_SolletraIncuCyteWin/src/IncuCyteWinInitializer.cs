/*
 * Runs third party setup in order: the shared Solletra layer first, then the IncuCyte client
 * layer, then the log directory for this application. Exceptions from the first two calls reach
 * the caller, while a failure in the last step is traced and ignored.
 */
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Win.Jobs.Chemotaxis;
using Solletra.Win;

namespace Solletra.IncuCyte.Win
{
    public static class IncuCyteWinInitializer
    {
        public static void Initialize3rdParty()
        {
            SolletraWinInitializer.Initialize3rdParty();

            IncuCyteClientInitializer.Initialize3rdParty();

            Initialize3rdPartyInitCalls();
        }


        /// <summary>
        /// Wrapper that traces and swallows any exception so that a bad log path setting does not
        /// stop startup.
        /// </summary>
        private static void Initialize3rdPartyInitCalls()
        {
            try
            {
                Initialize3rdPartyInitCallsSecured();
            }
            catch(System.Exception ex)
            {
                Solletra.SnTrace.WriteLine( ex );
            }
        }

        private static void Initialize3rdPartyInitCallsSecured()
        {
            // Points the shared program log directory at the IncuCyte user log directory.
            SolletraConstants.Program.LogDir = IncuCyteWinConstants.FilenamesAndPaths.User.LogDir;

        }
    }
}
