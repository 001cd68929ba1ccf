/*
 * Runs the shared SolletraInitializer setup first, then the DevExpress setup. An exception from
 * the DevExpress step is written to SnTrace and swallowed, while one from the first step
 * propagates to the caller.
 */
#region Using Directives

using System;
using Solletra.Win.DevExpresses;

#endregion

namespace Solletra.Win
{
    public static class SolletraWinInitializer
    {
        #region Methods

        public static void Initialize3rdParty()
        {
            SolletraInitializer.Initialize3rdParty();

            Initialize3rdPartyInitCalls();
        }

        private static void Initialize3rdPartyInitCalls()
        {
            try
            {
                Initialize3rdPartyInitCallsSecured();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private static void Initialize3rdPartyInitCallsSecured()
        {
            DevExpressInitializer.Initialize3rdParty();
        }

        #endregion
    }
}
