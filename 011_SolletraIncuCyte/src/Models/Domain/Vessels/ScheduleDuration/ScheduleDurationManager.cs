/*
 * Keeps one-shot timers that expire a vessel's time-based duration in the repeating schedule, and
 * reacts to scan-count duration changes. Start subscribes to the VesselNotification duration
 * events and builds timers for the current vessels. Stop unsubscribes and disarms all timers, so
 * the two are used as a pair on the shared Instance. Date-time and relative changes rebuild every
 * timer from the repeating schedule, while a scan-count change asks the schedule repository to
 * apply scan-count limits at once. When a timer fires, it re-arms if the expiration is still
 * ahead; otherwise it applies the expiry, commits and logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration {
    public class ScheduleDurationManager {
        /// <summary>
        /// Timers are keyed by vessel ID. Every access locks this dictionary, because timer
        /// callbacks run on thread-pool threads while refreshes run on the notification caller's
        /// thread.
        /// </summary>
        private readonly Dictionary<int, System.Threading.Timer> _durationTimers = new Dictionary<int, System.Threading.Timer>();

        /// <summary>
        /// Single shared instance, created on first access to Instance.
        /// </summary>
        private static readonly Lazy<ScheduleDurationManager> _instance = new Lazy<ScheduleDurationManager>(() => new ScheduleDurationManager());

        private ScheduleDurationManager() {
        }

        public static ScheduleDurationManager Instance {
            get { return _instance.Value; }
        }

        public void Start() {
            SnTrace.WriteLine("ScheduleDurationManager.Start :: begin");

            VesselNotification.Instance.DateTimeDurationChanged += OnTimeDurationChanged;
            VesselNotification.Instance.RelativeDurationChanged += OnTimeDurationChanged;
            VesselNotification.Instance.ScanCountDurationChanged += OnScanCountDurationChanged;

            RefreshScheduleDurationTimers();
            SnTrace.WriteLine("ScheduleDurationManager.Start :: end");
        }

        public void Stop() {
            SnTrace.WriteLine("ScheduleDurationManager.Stop :: begin");


            VesselNotification.Instance.DateTimeDurationChanged -= OnTimeDurationChanged;
            VesselNotification.Instance.RelativeDurationChanged -= OnTimeDurationChanged;
            VesselNotification.Instance.ScanCountDurationChanged -= OnScanCountDurationChanged;

            CleanUpDurationTimers();
            SnTrace.WriteLine("ScheduleDurationManager.Stop :: end");
        }

        private void OnTimeDurationChanged(Object sender, EventArgs e) {
            SnTrace.WriteLine("ScheduleDurationManager.OnTimeDurationChanged :: experiment duration settings change detected");
            RefreshScheduleDurationTimers();
        }

        private void OnScanCountDurationChanged(object sender, EventArgs e) {
            SnTrace.WriteLine("ScheduleDurationManager.OnScanCountDurationChanged :: scan count change detected");
            try {
                using (var deviceRepositorySet = new DeviceRepositorySet()) {
                    // A null result or one whose type is not applied leaves the repository set
                    // uncommitted and writes no log entry.
                    var result = deviceRepositorySet.Schedules.UpdateScheduleForScanCountLimits();

                    if (result?.ResultType.ScheduleApplied() == true) {
                        deviceRepositorySet.Commit();

                        var logEntry = Schedule.GetApplyLogEntry("System", false, "24-Hour Repeating");
                        deviceRepositorySet.Logs.AddDeviceEntry(logEntry);
                    }
                }
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
            }
        }

        private void RefreshScheduleDurationTimers() {
            SnTrace.WriteLine("ScheduleDurationManager.RefreshScheduleDurationTimers :: begin");
            try {
                using (var deviceRepositorySet = new DeviceRepositorySet()) {
                    // Keeps only vessels that have not expired and use absolute end times, or
                    // relative times once FirstScanTime is known. A relative vessel that has not
                    // been scanned yet has no start point, and scan-count vessels are handled by
                    // OnScanCountDurationChanged instead.
                    var durationVessels = deviceRepositorySet.Schedules.GetRepeatingSchedule().GetVessels()
                        .Where(v => v.IsScheduleDurationExpired == false
                                && (v.ScheduleDurationMode == ScheduleDurationModeCode.AbsoluteDateTime
                                || (v.ScheduleDurationMode == ScheduleDurationModeCode.RelativeDateTime && v.FirstScanTime.HasValue)));

                    UpdateVesselDurationTimers(durationVessels);
                }
            } catch (Exception ex) {
                SnTrace.WriteLine(ex);
            }
            SnTrace.WriteLine("ScheduleDurationManager.RefreshScheduleDurationTimers :: end");
        }

        private void UpdateVesselDurationTimers(IEnumerable<ScheduleVesselState> durationVessels) {
            lock (_durationTimers) {
                // Every refresh disarms and drops all timers first, so vessels that no longer pass
                // the filter lose their timer.
                CleanUpDurationTimers();

                foreach (var vessel in durationVessels) {
                    var elapseInterval = CalculateExpirationSpan(vessel);
                    // The timer is created disarmed and stored before Change starts it, so the
                    // callback can always find its own entry. The infinite period makes it fire
                    // only once, and the vessel state passed in is the snapshot taken at this
                    // refresh.
                    var timer = new System.Threading.Timer(DurationTimerElasped, vessel, System.Threading.Timeout.InfiniteTimeSpan, System.Threading.Timeout.InfiniteTimeSpan);
                    // A null ID or a duplicate vessel ID throws here;
                    // RefreshScheduleDurationTimers traces the exception.
                    _durationTimers.Add(vessel.ID.Value, timer);

                    SnTrace.WriteLine("ScheduleDurationManager.UpdateVesselDurationTimers :: start timer for VID {0} ending in {1}", vessel.ID.Value, elapseInterval.ToAbbreviatedFriendlyString());
                    timer.Change(elapseInterval, System.Threading.Timeout.InfiniteTimeSpan);
                }
            }
        }

        private void CleanUpDurationTimers() {
            lock (_durationTimers) {
                // Change with InfiniteTimeSpan stops each timer from firing again before the
                // entries are removed.
                _durationTimers.Values.ForEach(timer => timer.Change(System.Threading.Timeout.InfiniteTimeSpan, System.Threading.Timeout.InfiniteTimeSpan));
                _durationTimers.Clear();
            }
        }

        /// <summary>
        /// The callback recomputes the remaining time from its captured snapshot. A positive span,
        /// for example after the 24-hour cap, re-arms the timer, but only if its entry still
        /// exists, so a timer dropped by a refresh is not restarted.
        /// </summary>
        private void DurationTimerElasped(object state) {
            var vessel = state as ScheduleVesselState;
            SnTrace.WriteLine("ScheduleDurationManager.DurationTimerElasped :: timer elapsed for VID {0}", vessel.ID.Value);

            var delayTime = CalculateExpirationSpan(vessel);
            if (delayTime > TimeSpan.Zero) {
                SnTrace.WriteLine("ScheduleDurationManager.DurationTimerElasped :: reset timer for VID {0} ending in {1}", vessel.ID.Value, delayTime.ToAbbreviatedFriendlyString());
                System.Threading.Timer timer;
                lock (_durationTimers) {
                    if (_durationTimers.TryGetValue(vessel.ID.Value, out timer)) {
                        timer.Change(delayTime, System.Threading.Timeout.InfiniteTimeSpan);
                    }
                }
            } else {
                try {
                    using (var deviceRepositorySet = new DeviceRepositorySet()) {
                        // Only an applied result commits, logs and removes the entry; otherwise
                        // the entry stays but the timer is not re-armed.
                        var expiredResult = deviceRepositorySet.Schedules.UpdateScheduleForExpiredVessel(vessel.ID.Value);

                        if (expiredResult.ResultType.ScheduleApplied()) {
                            deviceRepositorySet.Commit();

                            var logEntry = Schedule.GetApplyLogEntry("System", false, "24-Hour Repeating");
                            deviceRepositorySet.Logs.AddDeviceEntry(logEntry);

                            lock (_durationTimers) {
                                _durationTimers.Remove(vessel.ID.Value);
                            }
                        }
                    }
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }

                SnTrace.WriteLine("ScheduleDurationManager.DurationTimerElasped :: end");
            }
        }

        /// <summary>
        /// Relative mode ends at FirstScanTime plus StopAfterHours, and absolute mode at
        /// StopAfterDateTime; any other mode throws. Relative mode requires both values to be set.
        /// For example, a first scan at 10:00 with a 24-hour limit ends at 10:00 the next day, plus
        /// one minute; at 22:00 on the first day the result is 12 h 1 min.
        /// </summary>
        private TimeSpan CalculateExpirationSpan(ScheduleVesselState vessel) {
            DateTime expirationDate;
            switch (vessel.ScheduleDurationMode) {
                case ScheduleDurationModeCode.RelativeDateTime:
                    expirationDate = vessel.FirstScanTime.Value.AddHours((Int32)vessel.StopAfterHours);
                    break;
                case ScheduleDurationModeCode.AbsoluteDateTime:
                    expirationDate = vessel.StopAfterDateTime.Value;
                    break;
                default:
                    throw new UnexpectedCaseException("Unable to calculate expiration date for vessel ID {0} with duration mode {1}", vessel.ID, vessel.ScheduleDurationMode);
            }

            var timeToDelay = expirationDate.AddMinutes(1) - DateTime.Now; // add 1 minute to ensure a proper delay from current scan name start time
            // Int32.MaxValue milliseconds is about 24.8 days; longer waits become 24-hour steps,
            // each re-armed by DurationTimerElasped until the real remaining span is shorter.
            if (timeToDelay.TotalMilliseconds >= Int32.MaxValue) {
                timeToDelay = TimeSpan.FromHours(24); // max timespan for a timer is 49 days, but that might just represent a bug when the time timer fires to early
            }

            // A past expiration gives zero, so the timer fires at once and the expiry is applied.
            if (timeToDelay < TimeSpan.Zero) {
                timeToDelay = TimeSpan.Zero;
            }

            return timeToDelay;
        }
    }
}
