/*
 * Inserts a scan pattern and marks an earlier pattern unavailable inside one transaction and one
 * shared connection scope, so both writes commit together or neither does. A null pattern or one
 * with no sectors is rejected before any database work. Sample patterns are refused unless the
 * caller allows them; when allowed, the sample pattern ID looked up for the same vessel type and
 * magnification is the one made unavailable.
 */
using System;
using System.Transactions;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Server.DomainModel;
using Solletra.IncuCyte.Server.DAL;

namespace Solletra.IncuCyte.Server.BLL
{
    public static class ScanPatterns
    {
        #region Write Methods

        public static void InsertScanPattern(ScanPattern scanPattern, bool allowSamplePatternInsert)
        {
            // check that the scan pattern has sectors
            if (ValidScanPattern(scanPattern))
            {
                using (TransactionScope transactionScope = new TransactionScope())
                using (new DbConnectionScope())
                {
                    // Unless replaced below, the pattern's own ID, read before the insert, is the
                    // one made unavailable.
                    int scanPatternToMakeUnavailable = scanPattern.ScanPatternID;
                    if (scanPattern.IsSample)
                    {
                        if (!allowSamplePatternInsert)
                        {
                            throw new ApplicationException("Refused to insert scan pattern because it is a Sample Patterns.");
                        }
                        else
                        {
                            scanPatternToMakeUnavailable = Solletra.IncuCyte.Server.DAL.ScanPatterns.GetSampleScanPatternID(scanPattern.VesselTypeID, scanPattern.MagnificationCode);
                        }
                    }
                    Solletra.IncuCyte.Server.DAL.ScanPatterns.InsertScanPattern(scanPattern);
                    Solletra.IncuCyte.Server.DAL.ScanPatterns.MakeScanPatternUnavailable(scanPatternToMakeUnavailable);

                    // Without Complete, disposing the scope rolls back both the insert and the
                    // unavailability change.
                    transactionScope.Complete();
                }
            }
            else
            {
                throw new NullReferenceException("Sectors must not be empty");
            }
        }

        private static bool ValidScanPattern(ScanPattern scanPattern)
        {
            return scanPattern != null && scanPattern.Sectors != null && scanPattern.Sectors.Count > 0;
        }

        #endregion

    }
}
