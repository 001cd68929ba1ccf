/*
 * Turns an archive size in bytes into a rounded, readable transfer-time description for USB 2.0,
 * USB 3.0 or client copying. Each factory passes its throughput constants to Calc. Calc derives
 * the duration from the typical rate alone, builds the text around the minimum and maximum rates,
 * and flags long jobs. The constructor then stores those three results.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating.Durations
{
    public class ArchJobTimeEstimate
    {
        public static ArchJobTimeEstimate CreateViaDeviceUsb2(double sizeBytes)
        {
            Tuple<TimeSpan, string, bool> v = Calc(sizeBytes, IncuCyteConstants.ViaDeviceUsb2ThroughputMin, IncuCyteConstants.ViaDeviceUsb2ThroughputMax, IncuCyteConstants.ViaDeviceUsb2TypicalThroughput, " using USB 2.0");
            return new ArchJobTimeEstimate(v.Item1, v.Item2, v.Item3);
        }

        public static ArchJobTimeEstimate CreateViaDeviceUsb3(double sizeBytes)
        {
            Tuple<TimeSpan, string, bool> v = Calc(sizeBytes, IncuCyteConstants.ViaDeviceUsb3ThroughputMin, IncuCyteConstants.ViaDeviceUsb3ThroughputMax, IncuCyteConstants.ViaDeviceUsb3TypicalThroughput, " using USB 3.0");
            return new ArchJobTimeEstimate(v.Item1, v.Item2, v.Item3);
        }

        public static ArchJobTimeEstimate CreateViaClient(double sizeBytes)
        {
            Tuple<TimeSpan, string, bool> v = Calc(sizeBytes, IncuCyteConstants.ViaClientThroughputMin, IncuCyteConstants.ViaClientThroughputMax, IncuCyteConstants.ViaClientTypicaThroughput);
            return new ArchJobTimeEstimate(v.Item1, v.Item2, v.Item3);
        }

        TimeSpan Val;
        public ArchJobTimeEstimate(TimeSpan aDuration, string aDescription, bool aCausesViaClientWarning)
        {
            Val = aDuration;
            Description = aDescription;
            CausesViaClientWarning = aCausesViaClientWarning;
        }

        public string Description { get; private set; }
        /// <summary>
        /// True when the estimate reaches a full day, or at least 12 hours within a day.
        /// </summary>
        public bool CausesViaClientWarning { get; private set; }


        private static Tuple<TimeSpan, string, bool> Calc(double sizeBytes, int throughPutMBSMin, int throughPutMBSMax, int typicalThroughput,
            string descriptionSuffix = null)
        {
            bool B_causesViaClientWarning = false;

            // This is megabytes divided by MB/s, so the quotient is used below as a count of
            // seconds, truncated to whole seconds. For example, 3000 MB at a typical 25 gives 120
            // seconds.
            double estTotalMin = (sizeBytes / 1024.0 / 1024.0) / typicalThroughput;//typically if using a crap hardware driver

            var estim = new TimeSpan(0, 0, (int)estTotalMin);
            int estHours = estim.Hours;
            int estMins = estim.Minutes;
            int estDays = estim.Days;
            string estDescriptor = "";
            string minsDescriptor = "";

            if (estDays > 0)
            {
                B_causesViaClientWarning = true;
                estDescriptor = StringExtensions.FormatSafe("{0} days", estDays.ToString());
                // With 0 or 1 extra hours only the day count is shown, e.g. "1 days". With 5 h 40
                // m the text becomes "1 days, 6 hours".
                if (estHours > 1)//should be 1 day long job
                {
                    estDescriptor = StringExtensions.FormatSafe("{0}, ", estDescriptor);
                    minsDescriptor = GetBestStringForHoursMins(estHours + RoundMinutesToNearestHalfHour(estMins));
                }
            }
            else if (estHours > 0)
            {
                // Here 2 h 20 m becomes 2.5 and "2.5 hours", while 2 h 45 m becomes "3 hours".
                if (estHours >= 12) { B_causesViaClientWarning = true; }
                estDescriptor = GetBestStringForHoursMins(estHours + RoundMinutesToNearestHalfHour(estMins));
            }
            else
            {
                // Integer division rounds halves up: 14 min gives 10, 15 gives 20, and 55 gives
                // 60, which is shown as "1 hour". Anything under 5 minutes becomes "< 10 minutes".
                int suggestion = ((estMins + 5) / 10) * 10;//round to nearest 10 min and make int                
                estDescriptor = StringExtensions.FormatSafe("{0} minutes", suggestion);
                if (suggestion < 10) { estDescriptor = "< 10 minutes"; }
                if (suggestion == 60) { estDescriptor = "1 hour"; }
            }

            // The text reads like "approximately 3 hours @ min-max MB/s" with the optional suffix
            // after it. The rates shown come from the constants and do not affect the duration.
            return new Tuple<TimeSpan, string, bool>(
                estim,

                string.Format("approximately {0}{1} @ {2}-{3} MB/s{4}", estDescriptor, minsDescriptor, throughPutMBSMin, throughPutMBSMax,
                descriptionSuffix),

                B_causesViaClientWarning
                );
        }

        private static string GetBestStringForHoursMins(double val)
        {
            // Values above 1 get "hours", and whole values print without decimals: 1 gives "1
            // hour", 2 gives "2 hours", 1.5 gives "1.5 hours".
            string hours_plural = (val > 1) ? "s" : "";
            double hours = (int)val;
            string s = StringExtensions.FormatSafe("{0} hour{1}", (val > hours) ? val.ToString() : ((int)hours).ToString(), hours_plural);
            return s;
        }
        private static double RoundMinutesToNearestHalfHour(int minutes)
        {
            // Any nonzero minutes up to 30 round to half an hour and 31 to 59 round to a full
            // hour, so even 1 minute adds 0.5.
            if (minutes <= 30) { if (minutes == 0) { return 0; } else { return 0.5; } } else { return 1; }
        }


    }

}
