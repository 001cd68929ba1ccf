/*
 * Builds the fixed lists of minute choices for the inactivity and auto-logoff timers. Each value
 * gets its label from Create, and ToString returns that label so a combo box can show it directly.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// One choice of the security settings' inactivity and auto-logoff timers: its text and its
    /// value in minutes, 0 for "Never".
    /// </summary>
    public class SettingsTimerInterval
    {
        public SettingsTimerInterval(string description, int value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public int Value { get; }

        public override string ToString() => Description;

        public static List<SettingsTimerInterval> GetIntervalsUsedForInactivitySetting() =>
            Create(0, 5, 10, 15, 30, 60);

        public static List<SettingsTimerInterval> GetIntervalsUsedForAutoLogOffSetting() =>
            Create(0, 1, 2, 5, 10, 15);

        private static List<SettingsTimerInterval> Create(params int[] minutes)
        {
            var list = new List<SettingsTimerInterval>();
            foreach (var m in minutes)
                list.Add(new SettingsTimerInterval(m == 0 ? "Never" : m == 1 ? "1 minute" : m + " minutes", m));
            return list;
        }
    }
}
