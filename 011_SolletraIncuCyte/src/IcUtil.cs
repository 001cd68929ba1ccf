/*
 * Small unrelated helpers for session comparison, process bitness, scan-time rounding, clock
 * offsets, image-area and pixel conversions, and one app setting.
 */
using System;
using System.Drawing;

namespace Solletra.IncuCyte
{
    public static class IcUtil
    {
        public static bool EqualSessionIdentifiers(Solletra.IncuCyte.Apis.ISessionIdentifierProvider a, Solletra.IncuCyte.Apis.ISessionIdentifierProvider b)
        {
            //Handy utility.
            bool aIsNull = (a == null);
            bool bIsNull = (b == null);
            // Two nulls are equal and exactly one null is unequal. Otherwise the identifiers are
            // compared ordinally, ignoring case, and two null identifiers also count as equal.
            if (aIsNull && bIsNull)
            {
                return true;
            }
            if (aIsNull && !bIsNull)
            {
                return false;
            }
            if (!aIsNull && bIsNull)
            {
                return false;
            }
            string idA = a.SessionIdentifier();
            string idB = b.SessionIdentifier();
            return (String.Equals(idA, idB, StringComparison.OrdinalIgnoreCase));
        }

        public static bool Is32BitProcess { get { return (!IcUtil.Is64BitProcess); } }
        public static bool Is64BitProcess { get { return Environment.Is64BitProcess; } }

        public static int ConvertTotalScanMinutesToInt(double totalScanMinutes)
        {
            // Math.Round uses round-half-to-even, so 2.5 gives 2 and 3.5 gives 4. The result is at
            // least 1, so 0.2 minutes becomes 1.
            return Math.Max(1, (int)Math.Round(totalScanMinutes));
        }

        public static int GetCeilingMinutesFromSeconds(int seconds)
        {
            // Any part minute rounds up: 61 seconds gives 2 and 60 gives 1.
            return (int)Math.Ceiling(seconds / 60.0);
        }

        public static TimeSpan GetClockDiff(Solletra.DateTimeManagement.DateTimeSummary serverSummary, Solletra.DateTimeManagement.DateTimeSummary clientSummary)
        {
            return GetClockDiff(serverSummary.CreationDateTime, clientSummary.CreationDateTime);
        }

        public static TimeSpan GetClockDiff(DateTime serverDateTime, DateTime clientDateTime)
        {
            // Positive when the server clock is ahead of the client.
            return serverDateTime - clientDateTime;
        }

        public static float CalcImageSize_mmSq(float micronsPerPixel, Size imageSize_pixels)
        {
            // Each side is converted from pixels to micrometres to millimetres: 1000×800 px at
            // 1.24 µm/px gives 1.24 mm × 0.992 mm = 1.23008 mm².
            return imageSize_pixels.Width * micronsPerPixel / 1000f * (imageSize_pixels.Height * micronsPerPixel / 1000f);
        }

        public static int ConvertHoleFillInMicronsSquaredToPixelsSquared(float holeFillArea_micronsSquared, float micronsPerPixel)
        {
            // A zero scale returns 0 instead of dividing by zero. Otherwise, 100 µm² at 2 µm/px
            // gives 25 px².
            if (IcMath.FloatEquals(micronsPerPixel, 0.0f))
            {
                return 0;
            }
            //Cast is OK, rounded.
            return (int)Math.Round(holeFillArea_micronsSquared / micronsPerPixel / micronsPerPixel);
        }
        
        public static bool GetSingleThreadedArchiveDemoAnalysis()
        {
            return Properties.Settings.Default.SingleThreadedArchiveDemoAnalysis;
        }
    }
}
