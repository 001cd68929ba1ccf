using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling
{
    /// <summary>
    /// The scan interval dialog: scans every SelectedInterval from StartTime for Duration hours.
    /// </summary>
    public class TimelineIntervalViewModel : IcViewModelBase, IDialogViewModel
    {
        public TimelineIntervalViewModel()
        {
            TimelineIntervals = TimelineInterval.GetIntervalsUsedForScanning();
            SelectedInterval = new TimelineInterval(2 * 60);
            StartTime = new DateTime(2000, 1, 1);
            Duration = 24;
        }

        public IEnumerable<TimelineInterval> TimelineIntervals { get; private set; }

        public virtual TimelineInterval SelectedInterval { get; set; }

        public virtual DateTime StartTime { get; set; }

        public virtual int Duration { get; set; }

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        /// <summary>
        /// The scan times of one day: from the start, one every interval while within the hours
        /// chosen, e.g. 08:00 every 6 hours for 24 hours gives 08:00, 14:00, 20:00 and 02:00.
        /// </summary>
        public List<DateTime> GetScanTimes()
        {
            var times = new List<DateTime>();
            int interval = Math.Max(1, SelectedInterval.TotalMinutes);
            DateTime start = new DateTime(2000, 1, 1).Add(StartTime.TimeOfDay);
            for (int minutes = 0; minutes < Math.Min(24, Math.Max(1, Duration)) * 60; minutes += interval)
            {
                DateTime time = start.AddMinutes(minutes);
                times.Add(time.Day == 1 ? time : time.AddDays(-1));
            }
            return times;
        }

        public void Save()
        {
            Result = MessageResult.OK;
            WindowingService.Close(UniqueId);
        }
    }
}
