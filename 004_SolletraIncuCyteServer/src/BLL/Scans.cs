/*
 * Passes scan queries straight through to the data layer: counting scans in a time range, and
 * finding the scan that follows a given time.
 */
using System;

namespace Solletra.IncuCyte.Server.BLL
{
    public static class Scans
    {
        public static int GetScansCountBetween( DateTime scanDateTime1, DateTime scanDateTime2 )
        {
            return DAL.Scans.GetScansCountBetween( scanDateTime1, scanDateTime2 );
        }

        public static DateTime GetNextScanDateTime( DateTime scanDateTime )
        {
            return DAL.Scans.GetNextScanDateTime( scanDateTime );
        }

    }
}
