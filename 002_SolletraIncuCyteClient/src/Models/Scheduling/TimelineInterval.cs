/*
 * Holds a whole-minute interval as a TimeSpan and renders it as readable text; for example, 90
 * minutes gives Hours 1 and Minutes 30, which becomes "1 Hour 30 Minutes".
 */
using System;

namespace Solletra.IncuCyte.Client.Models.Scheduling
{
    public struct TimelineInterval
    {
        private readonly TimeSpan timeSpan;
        private const string HOUR = " Hour";
        private const string MINUTE = " Minute";
        private const int MINUTES_PER_HOUR = 60;

        public TimelineInterval(int minutes)
        {
            timeSpan = new TimeSpan(0, minutes, 0);
        }

        public int TotalMinutes
        {
            // The value is built from whole minutes, so the int cast does not lose a fraction.
            get { return (int)timeSpan.TotalMinutes; }
        }

        public override string ToString()
        {
            string text = string.Empty;
            string minutesText = string.Empty;

            // For 1440 minutes, Days is 1 while Hours and Minutes are 0, so "24 Hours" is what
            // gets returned.
            if (timeSpan.Days == 1)
            {
                text = "24 Hours";
            }

            if (timeSpan.Hours != 0)
            {
                string hours = " Hours";
                text = timeSpan.Hours > 1 ? string.Concat(timeSpan.Hours, hours) : string.Concat(timeSpan.Hours, HOUR);
            }

            if (timeSpan.Minutes != 0)
            {
                string minutes = " Minutes";
                minutesText = timeSpan.Minutes > 1 ? string.Concat(timeSpan.Minutes, minutes) : string.Concat(timeSpan.Minutes, MINUTE);
                // With hours present the minutes text is appended after a space; otherwise it
                // replaces the text.
                if (timeSpan.Hours != 0)
                {
                    text += string.Format(" {0}", minutesText);
                }
                else
                {
                    text = minutesText;
                }
            }

            // An interval of 0 minutes matches no branch and returns an empty string.
            return text;
        }
    }
}
